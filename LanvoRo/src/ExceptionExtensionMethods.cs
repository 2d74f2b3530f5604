using System;

namespace LanvoRo
{
    /// <summary>
    ///   exception extension methods
    /// </summary>
    public static class ExceptionExtensionMethods
    {
        /// <summary>
        ///   Gets the complete message of an exception.
        /// </summary>
        /// <param name="ex"> </param>
        /// <returns> </returns>
        public static string CompleteMessage(this Exception ex)
        {
            // Takes the message, then inner exceptions recursively, each on a new line, then one
            // line per error of a PridalinException. Any exception here is swallowed and the text
            // gathered so far is returned, so a null ex gives "".
            string message = "";
            try
            {
                if (!String.IsNullOrEmpty(ex.Message))
                    message += ex.Message;

                if (ex.InnerException != null)
                    message += "\n" + ex.InnerException.CompleteMessage();


                if (ex is PridalinException)
                {
                    PridalinException aisex = (PridalinException)ex;
                    if (aisex.Exceptions != null)
                    {
                        foreach (LanvoRo_Error err in aisex.Exceptions)
                        {
                            string errMessage = "";

                            // Empty parts are skipped; for example, message "Failed" and key
                            // "ERR_X" give "Failed => ERR_X".
                            AddErrMessage(ref errMessage, err.message);
                            AddErrMessage(ref errMessage, err.key);
                            AddErrMessage(ref errMessage, err.extra);
                            AddErrMessage(ref errMessage, err.extra2);
                            AddErrMessage(ref errMessage, err.extra3);

                            message += "\n" + errMessage;
                        }
                    }
                }
            }
            catch
            {

            }
            return message;
        }

        private static void AddErrMessage(ref string message, string err)
        {
            if (!string.IsNullOrEmpty(err))
            {
                if (string.IsNullOrEmpty(message))
                    message = err;
                else
                    message = message + " => " + err;
            }
        }
    }
}
