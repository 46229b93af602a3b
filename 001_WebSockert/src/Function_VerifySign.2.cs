namespace WebSockert
{
    class Function_VerifySign: EumFunction
    {
        private string m_param1;
        private string m_param2;
        private string m_param3;

        public Function_VerifySign()

        {
            m_FunctionType = 11;
            m_strFunctionName = "VerifySign";

        }

        public override void Function(ref string strRes)
        {
            long  res = MainWindow.axHncaCtrl.VerifySign(m_param1,m_param2,m_param3);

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
        }
    }
}
