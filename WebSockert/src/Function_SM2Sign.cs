/*
 * Signs through the control's SM2Sign call using two values taken from the request, and returns
 * the signature text; an empty reply marks failure.
 */
namespace WebSockert
{
    internal class Function_SM2Sign : EumFunction
    {
        private string m_param1;

        private string m_param2;

        public Function_SM2Sign()
        {
            m_FunctionType = 49;
            m_strFunctionName = "SM2Sign";
        }

        public override void Function(ref string strRes)
        {
            strRes = MainWindow.axHncaCtrl.SM2Sign(m_param1, m_param2);
            if (strRes.Length != 0)
            {
                SetFunctionRes(true);
            }
            else
            {
                SetFunctionRes(false);
            }
        }

        public override void SetParam(string strMsg)
        {
            // Unlike most handlers, these lookups pass a non-empty third argument to
            // GetParamstrByKey: "Param2[" here and "TrueNext[" below.
            m_param1 = GetParamstrByKey("Param1", strMsg, "Param2[");
            m_param2 = GetParamstrByKey("Param2", strMsg, "TrueNext[");
        }
    }
}
