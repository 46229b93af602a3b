namespace WebSockert
{
    class Function_VerifyDetachedSignEx: EumFunction
    {
        private string m_param1;
        private string m_param2;
        private string m_param3;

        public Function_VerifyDetachedSignEx()

        {
            m_FunctionType = 22;
            m_strFunctionName = "VerifyDetachedSignEx";

        }

        public override void Function(ref string strRes)
        {
            long  res = MainWindow.axHncaCtrl.VerifyDetachedSignEx(m_param1,m_param2,m_param3);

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
