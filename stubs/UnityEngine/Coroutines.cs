// Stand-in for Unity's coroutine types: Coroutine and the yield instructions the game waits on.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal string method;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;
        internal int lastFrame;
        object waiting;
        double resumeAt;

        internal void Wait(object instruction)
        {
            waiting = instruction;
            if (instruction is WaitForSeconds w) resumeAt = Time.exact + w.seconds;
        }

        internal bool Ready()
        {
            switch (waiting)
            {
                case WaitForSeconds _: return Time.exact + 1e-4 >= resumeAt;
                case Coroutine other: return other.done;
                case AsyncOperation op: return op.isDone;
                default: return Time.frameCount > lastFrame;
            }
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public void Reset() { }
    }

    /// <summary>
    /// Only isDone is kept here, set by Engine.Frame once a requested scene load ends; Unity's
    /// AsyncOperation also reports progress and priority and raises a completed event.
    /// </summary>
    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
    }
}
