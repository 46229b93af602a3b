namespace WebSockert
{
    class Function_SM2VerifyAttachSign: EumFunction
    {
        private string m_param1;
      

        public Function_SM2VerifyAttachSign()

        {
            m_FunctionType = 77;
            m_strFunctionName = "SM2VerifyAttachSign";

        }

        public override void Function(ref string strRes)
        {
            long res = MainWindow.axHncaCtrl.SM2VerifyAttachSign(m_param1);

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
        }
    }
}
