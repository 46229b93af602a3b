/*
 * Signs through the control's SM2SignExForPIN call with four values read from the request, and
 * returns the text it yields. SetParam reads Param1 to Param4 in order, and Function passes them
 * in that same order, so the key numbers decide argument positions.
 */
namespace WebSockert
{
    internal class Function_SM2SignExForPIN : EumFunction
    {
        private string m_param1;

        private string m_param2;

        private string m_param3;

        private string m_param4;

        public Function_SM2SignExForPIN()
        {
            m_FunctionType = 73;
            m_strFunctionName = "SM2SignExForPIN";
        }

        public override void Function(ref string strRes)
        {
            strRes = MainWindow.axHncaCtrl.SM2SignExForPIN(m_param1, m_param2, m_param3, m_param4);
            // Empty text means failure; any other text means success.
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
            m_param1 = GetParamstrByKey("Param1", strMsg, "");
            m_param2 = GetParamstrByKey("Param2", strMsg, "");
            m_param3 = GetParamstrByKey("Param3", strMsg, "");
            m_param4 = GetParamstrByKey("Param4", strMsg, "");
        }
    }
}
