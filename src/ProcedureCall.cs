namespace SQRDebug
{
    /// <summary>
    /// One call from a procedure to another: a DO (also BEFORE=, AFTER=, PROCEDURE= and ON-ERROR=),
    /// or the event-driven call of a heading or footing by a procedure that prints. The Node and Procedure members are filled in by the structure chart.
    /// </summary>
    public class ProcedureCall
    {
        private string _callingProcName;
        private string _calledProcName;
        private ProcedureCallType _callType;

        public ProcedureCall(string callingProcName, string calledProcName, ProcedureCallType callType)
        {
            _callingProcName = callingProcName;
            _calledProcName = calledProcName;
            _callType = callType;
        }

        public string CallingProcName { get { return _callingProcName; } }
        public string CalledProcName { get { return _calledProcName; } }
        public ProcedureCallType CallType { get { return _callType; } }

        public Procedure CallingProcedure { get; set; }
        public Procedure CalledProcedure { get; set; }
        public ChartNode CallingNode { get; set; }
        public ChartNode CalledNode { get; set; }
        public bool RecursionIndicator { get; set; }
    }
}
