namespace WebSockert
{
    class Function_SM2Verify: EumFunction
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
            long res = MainWindow.axHncaCtrl.SM2Verify(m_param1, m_param2, m_param3);

            if (0 == res)
            {
                this.SetFunctionRes(true);
            }
            else
            {
                this.SetFunctionRes(false);
            }

            strRes = res.ToString();
        }

        public override void SetParam(string strMsg)
        { 
            m_param1 = GetParamstrByKey("Param1",strMsg);
            m_param2 = GetParamstrByKey("Param2", strMsg);
            m_param3 = GetParamstrByKey("Param3", strMsg);

        }
    }
}
