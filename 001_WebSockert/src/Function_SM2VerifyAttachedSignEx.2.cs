namespace WebSockert
{
    class Function_SM2VerifyAttachedSignEx: EumFunction
    {
        private string m_param1;
        

        public Function_SM2VerifyAttachedSignEx()

        {
            m_FunctionType = 81;
            m_strFunctionName = "SM2VerifyAttachedSignEx";

        }

        public override void Function(ref string strRes)
        {
            long res = MainWindow.axHncaCtrl.SM2VerifyAttachedSignEx(m_param1);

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
