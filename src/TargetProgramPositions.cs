using System;

namespace SQRDebug
{
    public partial class TargetProgram
    {
        private void AssignVariablePositions()
        {
            throw new NotImplementedException();
        }
    }
}
