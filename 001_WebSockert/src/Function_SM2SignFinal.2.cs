namespace WebSockert
{
    class Function_SM2SignFinal: EumFunction
    {
        
        public Function_SM2SignFinal()

        {
            m_FunctionType = 43;
            m_strFunctionName = "SM2SignFinal";

        }

        public override void Function(ref string strRes)
        {
           long res = MainWindow.axHncaCtrl.SM2SignFinal();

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
        }
    }
}
