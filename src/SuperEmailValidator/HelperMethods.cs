using System;
using System.Text;
using System.Windows.Forms;

namespace SuperEmailValidator
{
    public class HelperMethods
    {
        public string Decode(string encodedData)
        {
            byte[] encodedDataAsBytes = Convert.FromBase64String(encodedData);
            // Bytes are read as UTF-8, matching Encode. Input that is not valid Base64 throws
            // FormatException.
            return Encoding.UTF8.GetString(encodedDataAsBytes);
        }

        public string Encode(string s)
        {
            byte[] encbuff = Encoding.UTF8.GetBytes(s);
            return Convert.ToBase64String(encbuff);
        }

        /// <summary>
        /// Objects without an InvokeRequired property fall back to parentControl. An exception in
        /// the first attempt before the action has begun lands in the catch, which retries through
        /// parentControl. An action that throws is not run again. Exceptions are swallowed.
        /// </summary>
        public void InvokeIfRequired(dynamic control, MethodInvoker action, Control parentControl = null)
        {
            var actionStarted = false;
            var givenAction = action;
            action = delegate { actionStarted = true; givenAction(); };
            try
            {
                if (HasInvokeRequired(control))
                {
                    if (control.InvokeRequired == true)
                    { control.Invoke(action); }
                    else
                    {
                        action();
                    }
                }
                else
                {
                    if (parentControl != null && parentControl.InvokeRequired)
                    {
                        parentControl.Invoke(action);
                    }
                    else
                    {
                        action();
                    }
                }
            }
            catch{
                if (actionStarted) return;
                try
                {
                    if (parentControl != null && parentControl.InvokeRequired)
                    {
                        parentControl.Invoke(action);
                    }
                    else
                    {
                        action();
                    }
                }
                catch { }
            }
        }

        private bool HasInvokeRequired(dynamic objectToCheck)
        {
            try
            {
                Type type = objectToCheck.GetType();
                return type.GetProperty("InvokeRequired") != null;
            }
            catch (Exception)
            {
                // Returning true sends the caller down the control path. If that fails, its catch
                // retries through parentControl.
                return true;
            }
        }

    }
}
