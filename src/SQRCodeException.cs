/*
 * Exception carrying a message, optionally extended with a request to correct the code and rerun.
 */
using System;

namespace SQRDebug
{
	public class SQRCodeException : ApplicationException
    	{
		public string ExceptionMessage;
		
		public SQRCodeException(string message, bool correctCodeMessage)
		{
				ExceptionMessage = message;
				if (correctCodeMessage)
				{
					ExceptionMessage += "\n\nPlease correct the code and rerun.";
				}
		}
	}
}
