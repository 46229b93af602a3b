namespace WebSockert
{
    class Function_SM2EncryptFinal: EumFunction
    {
        public Function_SM2EncryptFinal()

        {
            m_FunctionType = 53;
            m_strFunctionName = "SM2EncryptFinal";

        }

        public override void Function(ref string strRes)
        {
            long res = MainWindow.axHncaCtrl.SM2EncryptFinal();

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
