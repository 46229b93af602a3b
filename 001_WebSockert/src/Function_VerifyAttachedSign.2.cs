namespace WebSockert
{
    class Function_VerifyAttachedSign: EumFunction
    {
        private string m_param1;
        
        public Function_VerifyAttachedSign()

        {
            m_FunctionType = 9;
            m_strFunctionName = "VerifyAttachedSign";

        }

        public override void Function(ref string strRes)
        {
            long  res = MainWindow.axHncaCtrl.VerifyAttachedSign(m_param1);

            if (0  == res)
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
