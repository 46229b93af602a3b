namespace WebSockert
{
    class Function_VerifySignEx: EumFunction
    {
        private string m_param1;
        private string m_param2;
        private string m_param3;
        private string m_param4;

        public Function_VerifySignEx()

        {
            m_FunctionType = 26;
            m_strFunctionName = "VerifySignEx";

        }

        public override void Function(ref string strRes)
        {
            long res = MainWindow.axHncaCtrl.VerifySignEx(m_param1,m_param2,m_param3,m_param4);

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
            m_param2 = GetParamstrByKey("Param2",strMsg);
            m_param3 = GetParamstrByKey("Param3",strMsg);
            m_param4 = GetParamstrByKey("Param4",strMsg);
        }
    }
}
