// Stand-in for Unity's coroutines and their yield instructions, advanced once a frame by Engine.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        private readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        private object wait;
        private float until;
        private int frame = -1;
        internal bool done;

        internal Coroutine(IEnumerator routine)
        {
            stack.Push(routine);
        }

        internal void Advance()
        {
            if (frame == Time.frameCount)
                return;
            frame = Time.frameCount;
            if (wait is WaitForSeconds && Time.time < until - 0.0001f
                || wait is Coroutine co && !co.done
                || wait is AsyncOperation op && !op.isDone)
                return;
            wait = null;
            while (!done)
            {
                IEnumerator top = stack.Peek();
                if (!top.MoveNext())
                {
                    stack.Pop();
                    done = stack.Count == 0;
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested)
                {
                    stack.Push(nested);
                    continue;
                }
                wait = y;
                if (y is WaitForSeconds w)
                    until = Time.time + w.seconds;
                return;
            }
        }
    }

    public static class Time
    {
        internal static float time;
        internal static int frameCount;

        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }
}
