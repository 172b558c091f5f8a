/*
 * Carries an integer error code and message as read-only event data, set once through the
 * constructor.
 */
using System;

namespace UnitConverterApp.Controls
{
    public class ErrorEventArgs : EventArgs
    {
        public ErrorEventArgs(int errorCode, string errorMessage)
        {
            ErrorCode = errorCode;
            ErrorMessage = errorMessage;
        }

        public int ErrorCode { get; }
        public string ErrorMessage { get; }
    }
}
