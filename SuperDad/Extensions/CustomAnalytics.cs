/*
 * Reports exceptions to App Center Analytics as one event whose name packs the method name and the
 * exception details. GetCustomException flattens the exception into a CustomServiceFault, using
 * empty strings for absent parts. CustomExceptionLog then joins those fields with single spaces.
 */
using Microsoft.AppCenter.Analytics;
using System;
using SuperDad.Models;

namespace SuperDad.Extensions
{
    public static class CustomAnalytics
    {
        static CustomServiceFault GetCustomException(Exception exception)
        {
            if (exception == null)
            {
                // A null exception yields a fault whose fields stay null, which string
                // concatenation renders as empty.
                return new CustomServiceFault();
            }
            else
            {
                return new CustomServiceFault()
                {
                    ErrorMessage = exception.Message == null ? "" : exception.Message,
                    Source = exception.Source == null ? "" : exception.Source,
                    StackTrace = exception.StackTrace == null ? "" : exception.StackTrace,
                    Target = exception.TargetSite == null ? "" : exception.TargetSite.ToString(),
                    InnerExceptionMessage = exception.InnerException == null ? "" : exception.InnerException.Message,
                };
            }
        }

        public static void CustomExceptionLog(string methodName, Exception exception)
        {
            var errorDetails = GetCustomException(exception);
            // For example, methodName Load and message Boom start the event as "Error at method
            // Load:-Boom ".
            Analytics.TrackEvent("Error at method " + methodName + ":-" + errorDetails.ErrorMessage + " " + errorDetails.Source + " " + errorDetails.StackTrace + " " + errorDetails.Target + " " + errorDetails.InnerExceptionMessage);
        }
    }
}
