/*
 * Verifies through the control's SM2Verify call with three request values and reports its numeric
 * status, where zero alone counts as success.
 */
namespace WebSockert
{
    internal class Function_SM2Verify : EumFunction
    {
        private string m_param1;

        private string m_param2;

        private string m_param3;

        public Function_SM2Verify()
        {
            m_FunctionType = 15;
            m_strFunctionName = "SM2Verify";
        }

        public override void Function(ref string strRes)
        {
            long nRes = MainWindow.axHncaCtrl.SM2Verify(m_param1, m_param2, m_param3);
            if (nRes == 0)
            {
                SetFunctionRes(true);
            }
            else
            {
                SetFunctionRes(false);
            }
            strRes = nRes.ToString();
        }

        public override void SetParam(string strMsg)
        {
            m_param1 = GetParamstrByKey("Param1", strMsg, "");
            // Only Param2's lookup passes a non-empty third argument, "Param3[", which is the key
            // read next. The other two lookups pass the empty string.
            m_param2 = GetParamstrByKey("Param2", strMsg, "Param3[");
            m_param3 = GetParamstrByKey("Param3", strMsg, "");
        }
    }
}
