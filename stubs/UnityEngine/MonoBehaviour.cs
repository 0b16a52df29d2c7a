// Stand-in for UnityEngine.MonoBehaviour: the frame loop (Host) calls its messages; coroutines and
// Invoke timers run there too, and stop when the behaviour is destroyed.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine) { return Host.StartCoroutine(this, routine); }
        public void StopAllCoroutines() { Host.StopCoroutines(this); }

        public void Invoke(string methodName, float time) { Host.AddInvoke(this, methodName, time); }
        public bool IsInvoking(string methodName) { return Host.FindInvoke(this, methodName) >= 0; }
        public void CancelInvoke(string methodName)
        {
            int i;
            while ((i = Host.FindInvoke(this, methodName)) >= 0)
            {
                Host.invokes.RemoveAt(i);
            }
        }

        public static void print(object message) { Debug.Log(message); }
    }
}
