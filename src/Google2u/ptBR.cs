/*
 * Holds the Portuguese interface text as a keyed table, built once on first use and shared through
 * Instance. Add keeps names and Rows in step, so a key's index in names is its row's index in
 * Rows, and GetRow turns a key into a row by that index. The keys and their order match the
 * English table entry for entry, so the same key, or the same index, finds the matching text in
 * either table. Texts keep their accented letters, while every key is plain ASCII.
 */
namespace Google2u
{
	using System.Collections.Generic;

	// The Portuguese text table: one row per text key, in the order of rowNames.
	public sealed class ptBR
	{
		/// <summary>
		/// Public list; rows appended here directly get no key in names and cannot be found by
		/// GetRow.
		/// </summary>
		public List<ptBRRow> Rows = new List<ptBRRow>();
		/// <summary>
		/// Key list in Add order, with repeated keys kept.
		/// </summary>
		private List<string> names = new List<string>();

		public static ptBR Instance { get { return instance; } }
		/// <summary>
		/// The type initializer runs the constructor once, so every Add below has run before
		/// Instance first returns.
		/// </summary>
		static readonly ptBR instance = new ptBR();

		/// <summary>
		/// A fresh copy per call; it contains normalrune_title and rarerune_title twice each.
		/// </summary>
		public string[] rowNames { get { return names.ToArray(); } }

		/// <summary>
		/// Appends the key and its row together. Every entry in the constructor goes through here,
		/// which keeps the two lists the same length.
		/// </summary>
		private void Add(string __ID, string __TEXT)
		{
			names.Add(__ID);
			Rows.Add(new ptBRRow(__ID, __TEXT));
		}

		/// <summary>
		/// Linear, exact and case-sensitive lookup: "Jovi" would not find "JOVI", an absent key
		/// gives null, and a repeated key gives its first row.
		/// </summary>
		public ptBRRow GetRow(string rowString)
		{
			int index = names.IndexOf(rowString);
			return index < 0 ? null : Rows[index];
		}

		private ptBR()
		{
			// Each language name is written in Portuguese; the English table lists the same two
			// keys in English.
			Add("txt_language1", "Português");
			Add("txt_language2", "Inglês");
			Add("txt_stage", "Fase");
			Add("txt_bossfight", "Luta contra o chefe");
			Add("txt_specialstage", "Fase especial");
			Add("txt_allClearTitle", "Você completou todas as fases!");
			Add("txt_allClearDesc", "Você conquistou todas as estrelas! Pegue seu prêmio.");
			Add("txt_dailyReward", "Dia");
			Add("txt_prizegold", " de ouro");
			Add("txt_prizemagicwand", "Varinha mágica");
			// The first of two normalrune_title and two rarerune_title entries. GetRow returns
			// these rows; the copies near the end are reachable only by index.
			Add("normalrune_title", "Runa");
			Add("rarerune_title", "Runa rara");
			Add("loot1_title", "Chave");
			Add("promopearl_title", "Pérolas");
			Add("txt_healPowerUp", "Poder de cura");
			Add("txt_switchPowerUp", "Poder de troca");
			// Same text as the English entry under this upper-case key.
			Add("JOVI", "Jovi");
			Add("PopupWin1", "pontos");
			Add("buddydescriptiondefault", "Escolha um amigo para ajudar você nesta fase.");
			// facebook_share1 and facebook_share2 contain no placeholder; this table gives them
			// only as two separate rows.
			Add("facebook_share1", "Eu fiz");
			Add("facebook_share2", "pontos em Lordaria!");
			// Tutorial texts keep accented letters such as ã and é exactly as written.
			Add("tutorial_gotodiorama", "Seus amigos estão esperando no diorama. Vá visitá-los!");
			Add("tutorial_buddyevolve", "Você tem ouro suficiente para evoluir um amigo. Vá ao diorama!");
			Add("tutorial_match", "Arraste a peça até a torre para encaixá-la nos blocos vazios.");
			Add("tutorial_error", "Uma peça que não encaixa perde blocos e custa vida.");
			Add("tutorial_flip", "Toque na peça para espelhá-la.");
			Add("tutorial_rotate_piece", "Use as setas para girar a peça.");
			Add("tutorial_rotate_tower", "Deslize para o lado para girar a torre.");
			Add("tutorial_play_alone", "Agora é com você. Boa sorte!");
			Add("tutorial_green_block", "Blocos finos quebram quando uma linha é completada.");
			Add("tutorial_bomb_block", "Complete a linha da bomba antes que a contagem acabe!");
			Add("tutorial_ice_block", "Linhas congeladas precisam ser completadas duas vezes.");
			Add("tutorial_tonnelclick", "Os barris enchem com o tempo. Toque em um para coletar!");
			Add("tutorial_tonnelbuddie", "Quanto mais amigos você tiver, mais rápido os barris enchem.");
			Add("tutorial_tonnelmorefast", "Evolua um amigo para os barris encherem mais rápido!");
			Add("tutorial_evolutionthanks", "Obrigado! Aqui está seu ouro de volta.");
			// The numbered tutorial keys 4, 5, 11, 12 and 14 are the only numbered ones present;
			// any other number gives null.
			Add("tutorial_4_text_1", "Cuidado! Cada bloco que cai da torre custa vida.");
			Add("tutorial_5_text_1", "Um amigo pode acompanhar você antes de cada fase.");
			Add("tutorial_5_text_2", "Cada amigo tem um poder que ajuda você na torre.");
			Add("tutorial_5_text_3", "Toque em um amigo para colocá-lo no espaço e aperte Jogar.");
			Add("tutorial_11_text_1", "Você perdeu, mas o tesouro desta fase ainda pode ser seu.");
			Add("tutorial_11_text_2", "Uma chave abre o baú e guarda tudo o que você coletou.");
			Add("tutorial_11_text_3", "Aqui está uma chave. Use-a agora!");
			Add("tutorial_12_text_1", "Sua energia acabou. Tome um pouco para continuar jogando!");
			Add("tutorial_14_text_1", "Os amigos ficam mais fortes quando evoluem.");
			Add("tutorial_14_text_2", "Evoluir custa ouro e algum tempo.");
			Add("tutorial_14_text_3", "Pérolas terminam uma evolução na hora.");
			Add("tutorial_14_text_4", "Vamos evoluir seu primeiro amigo no diorama!");
			// Twenty-three tips, tips_1 to tips_23 with no gap, in the same order as in the
			// English table.
			Add("tips_1", "Preencha as quatro faces de uma linha para quebrá-la.");
			Add("tips_2", "Quebrar várias linhas de uma vez dá mais pontos.");
			Add("tips_3", "Um encaixe perfeito preenche todos os blocos vazios sob a peça.");
			Add("tips_4", "Encaixes perfeitos seguidos formam um combo.");
			Add("tips_5", "Gire a torre para achar o melhor lugar para a peça.");
			Add("tips_6", "Blocos de ouro dão ouro quando a linha quebra.");
			Add("tips_7", "Blocos de pérola dão pérolas quando a linha quebra.");
			Add("tips_8", "Blocos de energia dão mais energia.");
			Add("tips_9", "Blocos mágicos escondem uma surpresa.");
			Add("tips_10", "O tesouro só é seu quando você vence ou abre o baú.");
			Add("tips_11", "Bombas fazem a contagem a cada turno.");
			Add("tips_12", "Complete a linha da bomba antes que ela exploda.");
			Add("tips_13", "Uma bomba que explode quebra os blocos ao redor.");
			Add("tips_14", "Blocos finos fazem parte de algumas missões.");
			// tips_15 repeats the wording of tutorial_ice_block under a different key, so the two
			// rows are edited independently.
			Add("tips_15", "Linhas congeladas precisam ser completadas duas vezes.");
			Add("tips_16", "Os amigos acompanham você antes de uma fase.");
			Add("tips_17", "Evolua os amigos no diorama para deixá-los mais fortes.");
			Add("tips_18", "Liberte amigos da prisão com runas e varinhas mágicas.");
			Add("tips_19", "Cada fase tem duas missões que dão estrelas extras.");
			Add("tips_20", "Três estrelas dão energia.");
			Add("tips_21", "Caminhos laterais abrem conforme você avança no mapa.");
			Add("tips_22", "Fases especiais podem ser jogadas de novo depois de um tempo.");
			Add("tips_23", "Volte todo dia para ganhar uma recompensa diária.");
			// Push texts carry no placeholder and are ready to show as returned.
			Add("push_energycomplete", "Sua energia está cheia. Volte para a torre!");
			Add("push_energyplayable", "Você tem energia para jogar de novo!");
			Add("push_buddyevo", "Um amigo terminou de evoluir!");
			Add("push_tonel", "Um barril do diorama está cheio!");
			Add("push_specialavaiable", "Uma fase especial está aberta de novo!");
			Add("push_4daysover", "A torre sente sua falta!");
			Add("push_7daysover", "Volte e ganhe um presente!");
			Add("push_buypearl", "Você tem pérolas para gastar na loja!");
			Add("push_buygold", "Você tem ouro para gastar na loja!");
			// Seal names, species words and the char_N groups all use the order golfinho,
			// caranguejo, polvo, tubarão, água-viva.
			Add("txt_dolphinSeal", "Selo dos golfinhos");
			Add("txt_crabSeal", "Selo dos caranguejos");
			Add("txt_octopusSeal", "Selo dos polvos");
			Add("txt_sharkSeal", "Selo dos tubarões");
			Add("txt_jellyfishSeal", "Selo das águas-vivas");
			Add("buddie_specie_1", "golfinho");
			Add("buddie_specie_2", "caranguejo");
			Add("buddie_specie_3", "polvo");
			Add("buddie_specie_4", "tubarão");
			Add("buddie_specie_5", "água-viva");
			// "nível" plus the form number, 1 to 10, the same range as the English keys.
			Add("buddie_evolution_form_1", "nível 1");
			Add("buddie_evolution_form_2", "nível 2");
			Add("buddie_evolution_form_3", "nível 3");
			Add("buddie_evolution_form_4", "nível 4");
			Add("buddie_evolution_form_5", "nível 5");
			Add("buddie_evolution_form_6", "nível 6");
			Add("buddie_evolution_form_7", "nível 7");
			Add("buddie_evolution_form_8", "nível 8");
			Add("buddie_evolution_form_9", "nível 9");
			Add("buddie_evolution_form_10", "nível 10");
			// mission_1 to mission_15 have the same order and limits as the English text: 5 life
			// blocks, 2 to 4 lines, 5 and 15 matches, 3 and 10 bombs.
			Add("mission_1", "Complete a fase");
			Add("mission_2", "Perca no máximo 5 blocos de vida");
			Add("mission_3", "Não perca nenhum bloco de vida");
			// [X] comes before [Y] here as in English. The markers are stored unreplaced, so the
			// caller must substitute them.
			Add("mission_4", "Jogue com um amigo [X] no [Y] ou acima");
			Add("mission_5", "Não use poderes");
			Add("mission_6", "Quebre 2 linhas de uma vez");
			Add("mission_7", "Quebre 3 linhas de uma vez");
			Add("mission_8", "Quebre 4 linhas de uma vez");
			Add("mission_9", "Não cubra nenhum bloco fino");
			Add("mission_10", "Cubra todos os blocos finos");
			Add("mission_11", "Faça um Ultra Lordaria");
			Add("mission_12", "Faça 5 encaixes perfeitos seguidos");
			Add("mission_13", "Faça 15 encaixes perfeitos seguidos");
			Add("mission_14", "Deixe explodir menos de 3 bombas");
			Add("mission_15", "Deixe explodir menos de 10 bombas");
			// Each of char_1 to char_5 has a lower-case [x] marker, unlike mission_4's upper-case
			// [X].
			Add("char_1", "Protege [x] blocos de vida do dano.");
			Add("char_2", "Faz o relógio do combo durar [x] a mais.");
			Add("char_3", "Dá [x] a mais de ouro nos Ultra Lordarias.");
			Add("char_4", "Troca [x] peças depois que uma bomba explode.");
			Add("char_5", "Devolve [x] blocos de vida quando você é atingido.");
			// Twenty-five name-and-description pairs follow, char_N_M then char_N_M_desc, for
			// species N and variant M from 1 to 5.
			Add("char_1_1", "Um golfinho calmo que adora a torre.");
			Add("char_1_1_desc", "Este golfinho está preso. Liberte-o com runas e varinhas mágicas.");
			Add("char_1_2", "Um golfinho corajoso que adora a torre.");
			Add("char_1_2_desc", "Este golfinho está preso. Liberte-o com runas e varinhas mágicas.");
			Add("char_1_3", "Um golfinho curioso que adora a torre.");
			Add("char_1_3_desc", "Este golfinho está preso. Liberte-o com runas e varinhas mágicas.");
			Add("char_1_4", "Um golfinho alegre que adora a torre.");
			Add("char_1_4_desc", "Este golfinho está preso. Liberte-o com runas e varinhas mágicas.");
			Add("char_1_5", "Um golfinho sábio que adora a torre.");
			Add("char_1_5_desc", "Este golfinho está preso. Liberte-o com runas e varinhas mágicas.");
			Add("char_2_1", "Um caranguejo calmo que adora a torre.");
			Add("char_2_1_desc", "Este caranguejo está preso. Liberte-o com runas e varinhas mágicas.");
			Add("char_2_2", "Um caranguejo corajoso que adora a torre.");
			Add("char_2_2_desc", "Este caranguejo está preso. Liberte-o com runas e varinhas mágicas.");
			Add("char_2_3", "Um caranguejo curioso que adora a torre.");
			Add("char_2_3_desc", "Este caranguejo está preso. Liberte-o com runas e varinhas mágicas.");
			Add("char_2_4", "Um caranguejo alegre que adora a torre.");
			Add("char_2_4_desc", "Este caranguejo está preso. Liberte-o com runas e varinhas mágicas.");
			Add("char_2_5", "Um caranguejo sábio que adora a torre.");
			Add("char_2_5_desc", "Este caranguejo está preso. Liberte-o com runas e varinhas mágicas.");
			Add("char_3_1", "Um polvo calmo que adora a torre.");
			Add("char_3_1_desc", "Este polvo está preso. Liberte-o com runas e varinhas mágicas.");
			Add("char_3_2", "Um polvo corajoso que adora a torre.");
			Add("char_3_2_desc", "Este polvo está preso. Liberte-o com runas e varinhas mágicas.");
			Add("char_3_3", "Um polvo curioso que adora a torre.");
			Add("char_3_3_desc", "Este polvo está preso. Liberte-o com runas e varinhas mágicas.");
			Add("char_3_4", "Um polvo alegre que adora a torre.");
			Add("char_3_4_desc", "Este polvo está preso. Liberte-o com runas e varinhas mágicas.");
			Add("char_3_5", "Um polvo sábio que adora a torre.");
			Add("char_3_5_desc", "Este polvo está preso. Liberte-o com runas e varinhas mágicas.");
			Add("char_4_1", "Um tubarão calmo que adora a torre.");
			Add("char_4_1_desc", "Este tubarão está preso. Liberte-o com runas e varinhas mágicas.");
			Add("char_4_2", "Um tubarão corajoso que adora a torre.");
			Add("char_4_2_desc", "Este tubarão está preso. Liberte-o com runas e varinhas mágicas.");
			Add("char_4_3", "Um tubarão curioso que adora a torre.");
			Add("char_4_3_desc", "Este tubarão está preso. Liberte-o com runas e varinhas mágicas.");
			Add("char_4_4", "Um tubarão alegre que adora a torre.");
			Add("char_4_4_desc", "Este tubarão está preso. Liberte-o com runas e varinhas mágicas.");
			Add("char_4_5", "Um tubarão sábio que adora a torre.");
			Add("char_4_5_desc", "Este tubarão está preso. Liberte-o com runas e varinhas mágicas.");
			// The água-viva rows use feminine forms (Uma, calma, presa, Liberte-a), so their text
			// differs from the other species by more than the animal name.
			Add("char_5_1", "Uma água-viva calma que adora a torre.");
			Add("char_5_1_desc", "Esta água-viva está presa. Liberte-a com runas e varinhas mágicas.");
			Add("char_5_2", "Uma água-viva corajosa que adora a torre.");
			Add("char_5_2_desc", "Esta água-viva está presa. Liberte-a com runas e varinhas mágicas.");
			Add("char_5_3", "Uma água-viva curiosa que adora a torre.");
			Add("char_5_3_desc", "Esta água-viva está presa. Liberte-a com runas e varinhas mágicas.");
			Add("char_5_4", "Uma água-viva alegre que adora a torre.");
			Add("char_5_4_desc", "Esta água-viva está presa. Liberte-a com runas e varinhas mágicas.");
			Add("char_5_5", "Uma água-viva sábia que adora a torre.");
			Add("char_5_5_desc", "Esta água-viva está presa. Liberte-a com runas e varinhas mágicas.");
			// Store text keys are the store row keys with _title or _description appended. The
			// numbers in them are plain text that repeats the store amounts.
			Add("gold1_title", "Saco de ouro");
			// 500 equals gold1's amount in the store table; change both together.
			Add("gold1_description", "500 de ouro para sua aventura.");
			Add("gold2_title", "Baú de ouro");
			Add("gold2_description", "2500 de ouro para sua aventura.");
			Add("energy1_title", "Energia");
			// 5 matches energy1's amount.
			Add("energy1_description", "5 de energia para jogar mais fases.");
			Add("timeenergy_title", "Energia sem fim");
			// "5 dias" mirrors the timeenergy row's amount text "5 days" rather than its amount,
			// which is 0.
			Add("timeenergy_description", "Jogue sem gastar energia por 5 dias.");
			// loot1's title is the earlier "Chave" entry, so this block holds only its
			// description.
			Add("loot1_description", "Uma chave abre o baú de uma fase perdida.");
			Add("magicwand1_title", "Varinha mágica");
			Add("magicwand1_description", "Liberta amigos da prisão.");
			// Duplicate key: GetRow returns the earlier "Runa" row, so an edit here alone would
			// not reach lookups by key.
			Add("normalrune_title", "Runa");
			Add("normalrune_description", "Liberta amigos da prisão.");
			// The same holds for this second rarerune_title.
			Add("rarerune_title", "Runa rara");
			Add("rarerune_description", "Liberta amigos raros da prisão.");
			Add("buddy1_title", "Amigo");
			Add("buddy1_description", "Um novo amigo se junta a você.");
			Add("video1_title", "Pérolas grátis");
			// 5 pérolas matches video1's amount of 5.
			Add("video1_description", "Assista a um vídeo e ganhe 5 pérolas.");
			Add("pearl1_title", "Punhado de pérolas");
			// 100 matches pearl1's amount, all of it in its amountfree column.
			Add("pearl1_description", "100 pérolas.");
			Add("pearl2_title", "Saco de pérolas");
			// 550 = 500 in amountfree + 50 in amountpaid in the pearl2 row.
			Add("pearl2_description", "550 pérolas.");
			Add("pearl3_title", "Baú de pérolas");
			// 1200 = 1000 + 200 in the pearl3 row.
			Add("pearl3_description", "1200 pérolas.");
			// 300 = 200 + 100 in the promopearl row; its title is the earlier "Pérolas" entry.
			Add("promopearl_description", "300 pérolas por um preço especial.");
		}
	}
}
