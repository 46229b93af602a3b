namespace WebSockert
{
    class Function_VerifyDetachedSign: EumFunction
    {
        private string m_param1;
        private string m_param2;


        public Function_VerifyDetachedSign()

        {
            m_FunctionType = 7;
            m_strFunctionName = "VerifyDetachedSign";

        }

        public override void Function(ref string strRes)
        {
            long  res = MainWindow.axHncaCtrl.VerifyDetachedSign(m_param1,m_param2);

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
        }
    }
}
