/*
 * Shows the piece group at a given position and drops the first _fallenpieces pieces with gravity
 * and a small fixed velocity. Two seconds later ResetExplode hides every piece and puts it back at
 * its local origin. _fallenpieces must not exceed pieces.Length.
 */
using UnityEngine;

public class ExplodePiece : MonoBehaviour {
    public GameObject[] pieces;
    public GameObject groupPieces;

    public void ExplodePieces(int _fallenpieces, Vector3 _pos)
    {
        groupPieces.SetActive(true);
        groupPieces.transform.position = _pos;

        for (int i = 0; i < _fallenpieces; i++) {
            pieces[i].SetActive(true);
            Rigidbody plus = pieces[i].GetComponent<Rigidbody>();
            plus.velocity = new Vector3(0.3f, 0.3f, 0.3f);
            plus.useGravity = true;
        }
        Invoke("ResetExplode", 2);
    }

    void ResetExplode()
    {
        // Resets all pieces, not only the ones launched, and leaves groupPieces active.
        for (int i = 0; i < pieces.Length; i++) {
            Rigidbody plus = pieces[i].GetComponent<Rigidbody>();
            plus.useGravity = false;
            pieces[i].transform.localPosition = Vector3.zero;
            plus.velocity = new Vector3(0, 0, 0);
            pieces[i].SetActive(false);
        }
    }
}
