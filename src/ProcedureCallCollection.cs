using System;
using System.Collections;

namespace SQRDebug
{
    /// <summary>
    /// The calls between procedures, keyed by upper-cased caller and callee, so a procedure that
    /// calls another more than once gives one call.
    /// </summary>
    public class ProcedureCallCollection
    {
        private Hashtable _procedureCalls;

        public ProcedureCallCollection()
        {
            this._procedureCalls = new Hashtable(500);
        }

        public void Add(string callingProcName, string calledProcName, ProcedureCallType callType)
        {
            string key = callingProcName.ToUpper() + " " + calledProcName.ToUpper();
            if (!this._procedureCalls.ContainsKey(key))
            {
                this._procedureCalls[key] = new ProcedureCall(callingProcName, calledProcName, callType);
            }
        }

        /// <summary>
        /// A copy with copies of the calls, so the chart can add calls and fill in nodes without
        /// changing this collection.
        /// </summary>
        public ProcedureCallCollection GetClone()
        {
            ProcedureCallCollection clone = new ProcedureCallCollection();
            foreach (ProcedureCall pc in this._procedureCalls.Values)
            {
                clone.Add(pc.CallingProcName, pc.CalledProcName, pc.CallType);
            }
            return clone;
        }

        /// <summary>
        /// The calls sorted by their key, caller first, then callee.
        /// </summary>
        public ProcedureCall[] GetSortedArray()
        {
            string[] keys = new string[this._procedureCalls.Count];
            this._procedureCalls.Keys.CopyTo(keys, 0);
            Array.Sort(keys, StringComparer.Ordinal);
            ProcedureCall[] a = new ProcedureCall[keys.Length];
            for (int i = 0; i < keys.Length; i++)
            {
                a[i] = (ProcedureCall)this._procedureCalls[keys[i]];
            }
            return a;
        }
    }
}
