/*
 * Signs through the control's SM2SignForPIN call with three request values and returns its text.
 * The fields persist between SetParam and Function, so one instance carries the last message's
 * values until SetParam runs again.
 */
namespace WebSockert
{
    internal class Function_SM2SignForPIN : EumFunction
    {
        private string m_param1;

        private string m_param2;

        private string m_param3;

        public Function_SM2SignForPIN()
        {
            m_FunctionType = 72;
            m_strFunctionName = "SM2SignForPIN";
        }

        public override void Function(ref string strRes)
        {
            strRes = MainWindow.axHncaCtrl.SM2SignForPIN(m_param1, m_param2, m_param3);
            // Only an empty reply is failure.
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
        }
    }
}
