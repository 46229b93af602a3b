/*
 * Turns a request string made of bracketed key/value pairs, such as
 * FunctionType[8]Param1[...]Param2[...], into one command object and runs the matching call on
 * MainWindow.axHncaCtrl. Factory reads the FunctionType number, creates the subclass for that
 * number and calls its SetParam, which uses GetParamstrByKey to copy its ParamN values out of the
 * same string into private fields. Function then passes those fields, in order, to the control
 * method of the same name and records the outcome in m_bFunctionRes, which FunctionIsSucess
 * reports. For string results success means non-empty text; for numeric results it means a return
 * code of 0, and some of those subclasses also write the code into strRes.
 */
using System;

namespace WebSockert
{
    /// <summary>
    /// Base for every command: holds the command number, a display name and the success flag, plus
    /// the two static helpers that parse requests. The flag is public, so it can be read or set
    /// directly as well as through SetFunctionRes and FunctionIsSucess.
    /// </summary>
    public abstract class EumFunction
    {
        // 具体功能Function调用类型
        protected int m_FunctionType;
        // 具体功能Function名称
        protected string m_strFunctionName;
        // 具体功能Function调用成功标识
        public bool m_bFunctionRes;

        // 调用具体功能Function抽象接口
        public abstract void Function(ref string strRes);
        // 解释参数抽象接口
        public abstract void SetParam(string strMsg);

        // 构造函数
        public EumFunction()
        {
            // The base constructor runs before each subclass constructor body, so the subclass
            // overwrites the type and name set here; the success flag stays false until a Function
            // override runs.
            m_FunctionType = 0;
            m_strFunctionName = "";
            SetFunctionRes(false);
        }

        /// <summary>
        /// Every Function override in this file sets the flag through this method, choosing true or
        /// false from the control's result.
        /// </summary>
        public void SetFunctionRes(bool bres)
        {
            m_bFunctionRes = bres;
        }

        /// <summary>
        /// Returns the number the subclass constructor stored; in every subclass shown it equals
        /// the Factory case that creates it, e.g. 8 for Function_AttachSign and 92 for
        /// Function_CheckUkey.
        /// </summary>
        public int GetFunctionType()
        {
            return m_FunctionType;
        }

        /// <summary>
        /// Reports the outcome of the most recent Function call on this instance; before Function
        /// has run it returns false because the constructor cleared the flag.
        /// </summary>
        public bool FunctionIsSucess()
        {
            return m_bFunctionRes;
        }

        // 工厂方法，根据不同请求字符串返回不同功能办法
        public static EumFunction Factory(string strMsg)
        {
            // 保存返回值指针
            EumFunction newEumFunction = null;
            // 取出功能调用类型
            switch(long.Parse(GetParamstrByKey("FunctionType", strMsg)))
            {
                // The text between FunctionType[ and ] is parsed with long.Parse before any case
                // is chosen, so an absent or non-numeric FunctionType raises an exception instead
                // of returning null. Each case maps one number from 1 to 100 to one subclass, e.g.
                // FunctionType[16] creates Function_GenRandom and FunctionType[90] creates
                // Function_GetHash.
                case 1:
                {
                    newEumFunction = new Function_SetCertChooseType();
                    break;
                }
                case 2:
                {
                    newEumFunction = new Function_SetCertEx();
                    break;
                }
                case 3:
                {
                    newEumFunction = new Function_GetCertInfo();
                    break;
                }
                case 4:
                {
                    newEumFunction = new Function_SetAlgorithm();
                    break;
                }
                case 5:
                {
                    newEumFunction = new Function_SetCert();
                    break;
                }
                case 6:
                {
                    newEumFunction = new Function_DetachSign();
                    break;
                }
                case 7:
                {
                    newEumFunction = new Function_VerifyDetachedSign();
                    break;
                }
                case 8:
                {
                    newEumFunction = new Function_AttachSign();
                    break;
                }
                case 9:
                {
                    newEumFunction = new Function_VerifyAttachedSign();
                    break;
                }
                case 10:
                {
                    newEumFunction = new Function_Sign();
                    break;
                }
                case 11:
                {
                    newEumFunction = new Function_VerifySign();
                    break;
                }
                case 12:
                {
                    newEumFunction = new Function_EncryptEnvelop();
                    break;
                }
                case 13:
                {
                    newEumFunction = new Function_DecryptEnvelop();
                    break;
                }
                case 14:
                {
                    newEumFunction = new Function_SM2SignEx2();
                    break;
                }
                case 15:
                {
                    newEumFunction = new Function_SM2Verify();
                    break;
                }
                case 16:
                {
                    newEumFunction = new Function_GenRandom();
                    break; 
                }
                case 17:
                {
                    newEumFunction = new Function_SM2EncryptEnvelopEx2();
                    break;
                }
                case 18:
                {
                    newEumFunction = new Function_SM2DecryptEnvelopEx2();
                    break;
                }
                case 19:
                {
                    newEumFunction = new Function_EncryptEnvelopEx();
                    break;
                }
                case 20:
                {
                    newEumFunction = new Function_DecryptEnvelopEx();
                    break;
                }
                case 21:
                {
                    newEumFunction = new Function_DetachSignEx();
                    break;
                }
                case 22:
                {
                    newEumFunction = new Function_VerifyDetachedSignEx();
                    break;
                }
                case 23:
                {
                    newEumFunction = new Function_AttachSignEx();
                    break;
                }
                case 24:
                {
                    newEumFunction = new Function_VerifyAttachedSignEx();
                    break;
                }
                case 25:
                {
                    newEumFunction = new Function_SignEx();
                    break;
                }
                case 26:
                {
                    newEumFunction = new Function_VerifySignEx();
                    break;
                }
                case 27:
                {
                    newEumFunction = new Function_SM2SignEx3();
                    break;
                }
                case 28:
                {
                    newEumFunction = new Function_SM2VerifySignEx();
                    break;
                }
                case 29:
                {
                    newEumFunction = new Function_SM2EncryptEnvelopEx3();
                    break;
                }
                case 30:
                {
                    newEumFunction = new Function_SM2DecryptEnvelopEx3();
                    break;
                }
                case 31:
                {
                    newEumFunction = new Function_GetErrorCode();
                    break;
                }
                case 32:
                {
                    newEumFunction = new Function_GetErrorMessage();
                    break;
                }
                case 33:
                {
                    newEumFunction = new Function_LoadSealFromKey();
                    break;
                }
                case 34:
                {
                    newEumFunction = new Function_GetBmpFromSealData();
                    break;
                }
                case 35:
                {
                    newEumFunction = new Function_GetAttachedSignSource();
                    break;
                }
                case 36:
                {
                    newEumFunction = new Function_CheckPfxCertInIE();
                    break;
                }
                case 37:
                {
                    newEumFunction = new Function_PfxCertDownLoad();
                    break;
                }
                case 38:
                {
                    newEumFunction = new Function_CreateSignedEnvelop();
                    break;
                }
                case 39:
                {
                    newEumFunction = new Function_VerifySignedEnvelop();
                    break;
                }
                case 40:
                {
                    newEumFunction = new Function_CreateSignedEnvelopEx();
                    break;
                }
                case 41:
                {
                    newEumFunction = new Function_VerifySignedEnvelopEx();
                    break;
                }
                case 42:
                {
                    newEumFunction = new Function_SM2SignInit();
                    break;
                }
                case 43:
                {
                    newEumFunction = new Function_SM2SignFinal();
                    break;
                }
                case 44:
                {
                    newEumFunction = new Function_GenRandomEx();
                    break;
                }
                case 45:
                {
                    newEumFunction = new Function_DESCbcEncrypt();
                    break;
                }
                case 46:
                {
                    newEumFunction = new Function_DESCbcDecrypt();
                    break;
                }
                case 47:
                {
                    newEumFunction = new Function_RSAEncrypt();
                    break;
                }
                case 48:
                {
                    newEumFunction = new Function_RSADecrypt();
                    break;
                }
                case 49:
                {
                    newEumFunction = new Function_SM2Sign();
                    break;
                }
                case 50:
                {
                    newEumFunction = new Function_SM2SignEx();
                    break;
                }
                case 51:
                {
                    newEumFunction = new Function_MakeSeal();
                    break;
                }
                case 52:
                {
                    newEumFunction = new Function_SM2EncryptInit();
                    break;
                }
                case 53:
                {
                    newEumFunction = new Function_SM2EncryptFinal();
                    break;
                }
                case 54:
                {
                    newEumFunction = new Function_SM2EncryptEnvelop();
                    break;
                }
                case 55:
                {
                    newEumFunction = new Function_SM2EncryptEnvelopEx();
                    break;
                }
                case 56:
                {
                    newEumFunction = new Function_SM2DecryptInit();
                    break;
                }
                case 57:
                {
                    newEumFunction = new Function_SM2DecryptFinal();
                    break;
                }
                case 58:
                {
                    newEumFunction = new Function_SM2DecryptEnvelop();
                    break;
                }
                case 59:
                {
                    newEumFunction = new Function_SM2DecryptEnvelopEx();
                    break;
                }
                case 60:
                {
                    newEumFunction = new Function_SM2Encrypt();
                    break;
                }
                case 61:
                {
                    newEumFunction = new Function_SM2Decrypt();
                    break;
                }
                case 62:
                {
                    newEumFunction = new Function_PubCertToPubKey();
                    break;
                }
                case 63:
                {
                    newEumFunction = new Function_GetMD5Base64();
                    break;
                }
                case 64:
                {
                    newEumFunction = new Function_SignSeal();
                    break;
                }
                case 65:
                {
                    newEumFunction = new Function_VerifySeal();
                    break;
                }
                case 66:
                {
                    newEumFunction = new Function_GetSeal();
                    break;
                }
                case 67:
                {
                    newEumFunction = new Function_SignSealForSM2();
                    break;
                }
                case 68:
                {
                    newEumFunction = new Function_VerifySealForSM2();
                    break;
                }
                case 69:
                {
                    newEumFunction = new Function_GetSealForSM2();
                    break;
                }
                case 70:
                {
                    newEumFunction = new Function_CheckFile();
                    break;
                }
                case 71:
                {
                    newEumFunction = new Function_CheckCA();
                    break;
                }
                case 72:
                {
                    newEumFunction = new Function_SM2SignForPIN();
                    break;
                }
                case 73:
                {
                    newEumFunction = new Function_SM2SignExForPIN();
                    break;
                }
                case 74:
                {
                    newEumFunction = new Function_SM2DetachSign();
                    break;
                }
                case 75:
                {
                    newEumFunction = new Function_SM2VerifyDetachSign();
                    break;
                }
                case 76:
                {
                    newEumFunction = new Function_SM2AttachSign();
                    break;
                }
                case 77:
                {
                    newEumFunction = new Function_SM2VerifyAttachSign();
                    break;
                }
                case 78:
                {
                    newEumFunction = new Function_SM2DetachSignEx();
                    break;
                }
                case 79:
                {
                    newEumFunction = new Function_SM2VerifyDetachedSignEx();
                    break;
                }
                case 80:
                {
                    newEumFunction = new Function_SM2AttachSignEx();
                    break;
                }
                case 81:
                {
                    newEumFunction = new Function_SM2VerifyAttachedSignEx();
                    break;
                }
                case 82:
                {
                    newEumFunction = new Function_GMSM2DecryptEnvelop();
                    break;
                }
                case 83:
                {
                    newEumFunction = new Function_GMSM2EncryptEnvelop();
                    break;
                }
                case 84:
                {
                    newEumFunction = new Function_GMSM2DecryptEnvelopEx();
                    break;
                }
                case 85:
                {
                    newEumFunction = new Function_GMSM2EncryptEnvelopEx();
                    break;
                }
                case 86:
                {
                    newEumFunction = new Function_GMSM2VerifySignedEnvelop();
                    break;
                }
                case 87:
                {
                    newEumFunction = new Function_GMSM2CreateSignedEnvelop();
                    break;
                }
                case 88:
                {
                    newEumFunction = new Function_GMSM2VerifySignedEnvelopEx();
                    break;
                }
                case 89:
                {
                    newEumFunction = new Function_GMSM2CreateSignedEnvelopEx();
                    break;
                }
                case 90:
                {
                    newEumFunction = new Function_GetHash();
                    break;
                }
                case 91:
                {
                    newEumFunction = new Function_SM2SignForLoginIn();
                    break;
                }
                case 92:
                {
                    newEumFunction = new Function_CheckUkey();
                    break;
                }
                case 93:
                {
                    newEumFunction = new Function_GMSM2VerifySignEx();
                    break;
                }
                case 94:
                {
                    newEumFunction = new Function_GMSM2VerifySign();
                    break;
                }
                case 95:
                {
                    newEumFunction = new Function_GMSM2SignEx();
                    break;
                }
                case 96:
                {
                    newEumFunction = new Function_GMSM2Sign();
                    break;
                }
                case 97:
                {
                    newEumFunction = new Function_GetGMSealPicFromDev();
                    break;
                }
                case 98:
                {
                    newEumFunction = new Function_GetGMSealPicBase64FromDev();
                    break;
                }
                case 99:
                {
                    newEumFunction = new Function_GetUselist();
                    break;
                }
                case 100:
                {
                    newEumFunction = new Function_GMSM2Signhash();
                    break;
                }
                // Any number with no case, such as 0 or 101, leaves the result null; SetParam is
                // then skipped and the caller receives null, so callers must test for null before
                // calling Function.
                default:
                {
                    break;
                }
            }

            // 解释请求字符串
            if (newEumFunction != null)
            {
                // SetParam gets the whole request, FunctionType part included, and each subclass
                // picks out only the ParamN keys it needs. Subclasses that parse numbers
                // (int.Parse or uint.Parse) can raise here, and that exception leaves Factory
                // without returning an object.
                newEumFunction.SetParam(strMsg);
            }

            // The returned object already holds its parsed parameters, so the caller only has to
            // call Function and then read FunctionIsSucess.
            return newEumFunction;
        }

        // 根据Key求请求字符串中Key关联的数据
        public static String GetParamstrByKey(string strKey,string strSoure,string strNextKey = "")
        {
            // Every failure path returns this empty string, so a caller cannot tell an absent key
            // from a key whose value is empty, e.g. Param1[]. An empty key or an empty source
            // string returns here at once, before any search.
            string strRes = "";
            // 如果请求关键字符串为空，返回空字符串
            if (strKey.Length == 0)
            {
                return strRes;
            }
            // 如果请求原始字符串为空，返回空字符串
            if(strSoure.Length == 0)
            {
                return strRes;
            }
            // Search position inside strSoure. After the loop it holds the index of the '[' that
            // follows the matched key, or -1 when no match is followed by '['.
            int iKeyIndexStart = 0;
            // 根据关键字符串查找位置下标，如果关键字符串在原始字符串存在多个位置时：匹配关键字后第一个字符必须为"["
            do 
            {
                // IndexOf matches the key anywhere, even inside a longer key, so a match counts
                // only when the next character is '['. Example: in "Param10[x]Param1[y]" with key
                // Param1, the first match is at 0 but index 6 holds '0', so the search resumes at
                // 6, finds the match at 10, sees '[' at 16 and stops there.
                iKeyIndexStart = strSoure.IndexOf(strKey, iKeyIndexStart);
                if (iKeyIndexStart == -1)
                {
                    break;
                }
                // Moves past the key so the index points at the character that must be '['; when
                // it is not, the next IndexOf starts from here, which skips the match just
                // rejected.
                iKeyIndexStart += strKey.Length;
                if (strSoure[iKeyIndexStart] == '[')
                {
                    break;
                }
            } while (iKeyIndexStart != -1);
            
            // Reached with a valid index only when some match was followed by '['; a key that
            // never appears leaves -1 and the method returns the empty string.
            if (iKeyIndexStart != -1)
            {
                int iKeyValueIndexEnd;
                // 查找关键字符串关联数据结束位置，以"]"表示截止
                iKeyValueIndexEnd = strSoure.IndexOf(']', iKeyIndexStart);
                // 给出下一个关键字（如"Param2["）时，以它前面的"]"表示截止，关联数据中可含"]"
                int iNextKeyIndex = strNextKey.Length == 0 ? -1 : strSoure.IndexOf("]" + strNextKey, iKeyIndexStart);
                // Without strNextKey the value stops at the first ']' after the '[', so a value
                // containing ']' is cut short. With a next key it stops before "]" plus that key
                // instead: for "Param1[a]b]Param2[c]", key Param1 and next key "Param2[", the
                // value is "a]b". No call in this file passes a next key.
                if (iNextKeyIndex != -1)
                {
                    iKeyValueIndexEnd = iNextKeyIndex;
                }
                // A '[' with no later closing bracket yields the empty string rather than the rest
                // of the source.
                if (iKeyValueIndexEnd == -1)
                {
                    return strRes;
                }
                // 根据找到的关键字符串关联数据的开始和结束下标求出关联数据
                int index;
                strRes = "";
                // Copies the characters strictly between '[' and the end index. Example:
                // "Param1[ab]" with key Param1 gives a start of 6 (the '[') and an end of 9 (the
                // ']'), so indices 7 and 8 are copied and the result is "ab".
                for (index = iKeyIndexStart+1; index < iKeyValueIndexEnd; index++)
                {
                    strRes = strRes + strSoure[index];
                }
            }
            return strRes;
        }
    }
	        // 附加签名
    class Function_AttachSign : EumFunction
    {
        /// <summary>
        /// Both values come straight from Param1 and Param2; a missing key stores an empty string,
        /// not null, because GetParamstrByKey returns "" for it.
        /// </summary>
        private string m_param1;
        private string m_param2;

        public Function_AttachSign()
        {
            m_FunctionType = 8;
            m_strFunctionName = "AttachSign";
        }

        public override void Function(ref string strRes )
        {
            // Success is judged only by the length of the returned text: any non-empty string sets
            // the flag true and an empty string sets it false. The text itself goes back to the
            // caller through strRes either way.
            strRes = MainWindow.axHncaCtrl.AttachSign(m_param1, m_param2);
			
            if (strRes.Length != 0)
            {
                SetFunctionRes(true);
            }
            else
            {
                SetFunctionRes(false);
            }
        }

        /// <summary>
        /// No next key is passed, so each value ends at its first ']' and a ']' inside a parameter
        /// truncates it.
        /// </summary>
        public override void SetParam(string strMsg)
        {
            // 解释Param1
            m_param1 = GetParamstrByKey("Param1", strMsg);
            // 解释Param2
            m_param2 = GetParamstrByKey("Param2", strMsg);
        }
    }
		        // 附加签名
    class Function_AttachSignEx : EumFunction
    {
        /// <summary>
        /// Same flow as Function_AttachSign with a third value, Param3; the three fields go to
        /// AttachSignEx in Param1, Param2, Param3 order.
        /// </summary>
        private string m_param1;
        private string m_param2;
        private string m_param3;

        public Function_AttachSignEx()
        {
            m_FunctionType = 23;
            m_strFunctionName = "AttachSignEx";
        }

        public override void Function(ref string strRes )
        {
            // Non-empty text from the control means success; an empty string clears the flag and
            // is still handed back in strRes.
            strRes = MainWindow.axHncaCtrl.AttachSignEx(m_param1, m_param2, m_param3);
	
            if (strRes.Length != 0)
            {
                SetFunctionRes(true);
            }
            else
            {
                SetFunctionRes(false);
            }
        }

        public override void SetParam(string strMsg)
        {
            // 解释Param1
            m_param1 = GetParamstrByKey("Param1", strMsg);
            // 解释Param2
            m_param2 = GetParamstrByKey("Param2", strMsg);
            // 解释Param3
            m_param3 = GetParamstrByKey("Param3", strMsg);
        }
    }
		        // 判断CA服务器连接是否成功
    class Function_CheckCA : EumFunction
    {
        /// <summary>
        /// Needs no parameters, so the empty SetParam means a request of just FunctionType[71] is
        /// enough.
        /// </summary>
        public Function_CheckCA()
        {
            m_FunctionType = 71;
            m_strFunctionName = "CheckCA";
        }

        public override void Function(ref string strRes )
        {
            // Uses the numeric return code: 0 sets the flag true and any other value false. strRes
            // is never assigned, so the caller gets back whatever string it passed in.
            long lRes = MainWindow.axHncaCtrl.CheckCA();
            if (lRes == 0)
            {
                SetFunctionRes(true);
            }
            else
            {
                SetFunctionRes(false);
            }
        }

        public override void SetParam(string strMsg)
        {
        }
    }
		        // 检查文件
    class Function_CheckFile : EumFunction
    {
        /// <summary>
        /// Holds the single value of Param1 exactly as sent; no trimming or validation happens
        /// here.
        /// </summary>
        private string m_param1;

        public Function_CheckFile()
        {
            m_FunctionType = 70;
            m_strFunctionName = "CheckFile";
        }

        public override void Function(ref string strRes )
        {
            // Like Function_CheckCA, only a return code of 0 counts as success and strRes is left
            // untouched, so the caller sees the code only as the flag.
            long lRes = MainWindow.axHncaCtrl.CheckFile(m_param1);
			
            if (lRes == 0)
            {
                SetFunctionRes(true);
            }
            else
            {
                SetFunctionRes(false);
            }
        }

        public override void SetParam(string strMsg)
        {
            // 解释Param1（文件路径）
            m_param1 = GetParamstrByKey("Param1", strMsg);
        }
    }
	        // 检查IE中的PFX证书
    class Function_CheckPfxCertInIE : EumFunction
    {
        /// <summary>
        /// The single Param1 value is handed to CheckPfxCertInIE unchanged.
        /// </summary>
        private string m_param1;

        public Function_CheckPfxCertInIE()
        {
            m_FunctionType = 36;
            m_strFunctionName = "CheckPfxCertInIE";
        }

        public override void Function(ref string strRes )
        {
            // Unlike Function_CheckCA, the code is reported both ways: 0 gives a true flag and
            // strRes "0", while any other code gives a false flag and strRes holding that code's
            // decimal text.
            long lRes = MainWindow.axHncaCtrl.CheckPfxCertInIE(m_param1);
            if (lRes == 0)
            {
                SetFunctionRes(true);
            }
            else
            {
                SetFunctionRes(false);
            }

            strRes = lRes.ToString();
        }

        public override void SetParam(string strMsg)
        {
            // 解释Param1
            m_param1 = GetParamstrByKey("Param1", strMsg);
        }
    }
		        // 判断USBKEY否存在以及pin码是否正确
    class Function_CheckUkey : EumFunction
    {
        /// <summary>
        /// Param1 and Param2 are passed to CheckUkey in that order; either may be an empty string
        /// when its key is missing from the request.
        /// </summary>
        private string m_param1;
        private string m_param2;

        public Function_CheckUkey()
        {
            m_FunctionType = 92;
            m_strFunctionName = "CheckUkey";
        }

        public override void Function(ref string strRes )
        {
            // Success only on a return code of 0; the code is then written to strRes as decimal
            // text, so the caller can read it even when the flag is false.
            long lRes = MainWindow.axHncaCtrl.CheckUkey(m_param1, m_param2);
            if (lRes == 0)
            {
                SetFunctionRes(true);
            }
            else
            {
                SetFunctionRes(false);
            }

            strRes = lRes.ToString();
        }

        public override void SetParam(string strMsg)
        {
            // 解释Param1
            m_param1 = GetParamstrByKey("Param1", strMsg);
            // 解释Param2
            m_param2 = GetParamstrByKey("Param2", strMsg);
        }
    }
		        // 创建带签名的数字信封
    class Function_CreateSignedEnvelop : EumFunction
    {
        /// <summary>
        /// Three string parameters, each read independently from the request, so their order in the
        /// message does not matter; only the key names do.
        /// </summary>
        private string m_param1;
        private string m_param2;
        private string m_param3;

        public Function_CreateSignedEnvelop()
        {
            m_FunctionType = 38;
            m_strFunctionName = "CreateSignedEnvelop";
        }

        public override void Function(ref string strRes )
        {
            // Success follows the string convention: a non-empty envelope string is success and an
            // empty one is failure.
            strRes = MainWindow.axHncaCtrl.CreateSignedEnvelop(m_param1, m_param2, m_param3);
    
            if (strRes.Length != 0)
            {
                SetFunctionRes(true);
            }
            else
            {
                SetFunctionRes(false);
            }
        }

        public override void SetParam(string strMsg)
        {
            // 解释Param1，从websocket请求字符串里面截取
            m_param1 = GetParamstrByKey("Param1",strMsg);
            // 解释Param2，从websocket请求字符串里面截取
            m_param2 = GetParamstrByKey("Param2",strMsg);
            // 解释Param3，从websocket请求字符串里面截取
            m_param3 = GetParamstrByKey("Param3",strMsg);
        }
    }
		        // 创建带签名的数字信封
    class Function_CreateSignedEnvelopEx : EumFunction
    {
        /// <summary>
        /// Four parameters, Param1 to Param4, passed in that order to CreateSignedEnvelopEx.
        /// </summary>
        private string m_param1;
        private string m_param2;
        private string m_param3;
        private string m_param4;

        public Function_CreateSignedEnvelopEx()
        {
            m_FunctionType = 40;
            m_strFunctionName = "CreateSignedEnvelopEx";
        }

        public override void Function(ref string strRes )
        {
            // Judged like the three-parameter version: only the emptiness of the returned string
            // decides the flag.
            strRes = MainWindow.axHncaCtrl.CreateSignedEnvelopEx(m_param1, m_param2, m_param3, m_param4);
			
            if (strRes.Length != 0)
            {
                SetFunctionRes(true);
            }
            else
            {
                SetFunctionRes(false);
            }
        }
        public override void SetParam(string strMsg)
        {
            //解释Param1
            m_param1 = GetParamstrByKey("Param1",strMsg);
            //解释Param2
            m_param2 = GetParamstrByKey("Param2",strMsg);
            //解释Param3
            m_param3 = GetParamstrByKey("Param3",strMsg);
            //解释Param4
            m_param4 = GetParamstrByKey("Param4",strMsg);
        }
    }
		        // 数字信封解密
    class Function_DecryptEnvelop : EumFunction
    {
        /// <summary>
        /// Holds the text of Param1 as received; no decoding or parsing happens before it reaches
        /// the control.
        /// </summary>
        private string m_param1;

        public Function_DecryptEnvelop()
        {
            m_FunctionType = 13;
            m_strFunctionName = "DecryptEnvelop";
        }

        public override void Function(ref string strRes )
        {
            // Returns the control's string directly; an empty result is treated as failure.
            strRes = MainWindow.axHncaCtrl.DecryptEnvelop(m_param1);

            if (strRes.Length != 0)
            {
                SetFunctionRes(true);
            }
            else
            {
                SetFunctionRes(false);
            }
        }

        public override void SetParam(string strMsg)
        {
            // 解释Param1（待解密数据）
            m_param1 = GetParamstrByKey("Param1", strMsg);
        }
    }

        // 数字信封解密
    class Function_DecryptEnvelopEx : EumFunction
    {
        /// <summary>
        /// Param1 and Param2 are kept as strings and passed in order to DecryptEnvelopEx.
        /// </summary>
        private string m_param1;
        private string m_param2;

        public Function_DecryptEnvelopEx()
        {
            m_FunctionType = 20;
            m_strFunctionName = "DecryptEnvelopEx";
        }

        public override void Function(ref string strRes )
        {
            // Unlike Function_DecryptEnvelop, this variant returns a numeric code rather than
            // text: 0 means success, and strRes carries the code's decimal text, e.g. "0" on
            // success.
            long lRes = MainWindow.axHncaCtrl.DecryptEnvelopEx(m_param1, m_param2);

            if (lRes == 0)
            {
                SetFunctionRes(true);
            }
            else
            {
                SetFunctionRes(false);
            }

            strRes = lRes.ToString();
        }
        public override void SetParam(string strMsg)
        {
            //解释Param1
            m_param1 = GetParamstrByKey("Param1", strMsg);
            //解释Param2
            m_param2 = GetParamstrByKey("Param2", strMsg);
        }
    } 
		        // DES(CBC)数据解密
    class Function_DESCbcDecrypt : EumFunction
    {
        /// <summary>
        /// Param1 and Param2 are passed in order to DESCbcDecrypt; both arrive as strings with no
        /// format check here.
        /// </summary>
        private string m_param1;
        private string m_param2;

        public Function_DESCbcDecrypt()
        {
            m_FunctionType = 46;
            m_strFunctionName = "DESCbcDecrypt";
        }

        public override void Function(ref string strRes )
        {
            // Only the length of the returned text decides success; an empty string sets the flag
            // false.
            strRes = MainWindow.axHncaCtrl.DESCbcDecrypt(m_param1, m_param2);
			
            if (strRes.Length != 0)
            {
                SetFunctionRes(true);
            }
            else
            {
                SetFunctionRes(false);
            }

        }

        public override void SetParam(string strMsg)
        {
            // 解释Param1(密钥)
            m_param1 = GetParamstrByKey("Param1", strMsg);
            // 解释Param2(密文)
            m_param2 = GetParamstrByKey("Param2", strMsg);
        }
    }
		        // DES(CBC)数据加密
    class Function_DESCbcEncrypt : EumFunction
    {
        /// <summary>
        /// Same parameter handling as Function_DESCbcDecrypt: two string values passed in order.
        /// </summary>
        private string m_param1;
        private string m_param2;

        public Function_DESCbcEncrypt()
        {
            m_FunctionType = 45;
            m_strFunctionName = "DESCbcEncrypt";
        }

        public override void Function(ref string strRes )
        {
            // A non-empty result sets the flag true; an empty one sets it false and is still
            // returned in strRes.
            strRes = MainWindow.axHncaCtrl.DESCbcEncrypt(m_param1, m_param2);
			
            if (strRes.Length != 0)
            {
                SetFunctionRes(true);
            }
            else
            {
                SetFunctionRes(false);
            }
        }

        public override void SetParam(string strMsg)
        {
            // 解释Param1（密钥）
            m_param1 = GetParamstrByKey("Param1", strMsg);
            // 解释Param2（原文）
            m_param2 = GetParamstrByKey("Param2", strMsg);
        }
    }
		        // 分离签名
    class Function_DetachSign : EumFunction
    {
        /// <summary>
        /// Two string parameters read from Param1 and Param2, passed in that order to DetachSign.
        /// </summary>
        private string m_param1;
        private string m_param2;

        public Function_DetachSign()
        {
            m_FunctionType = 6;
            m_strFunctionName = "DetachSign";
        }

        public override void Function(ref string strRes )
        {
            // String convention: non-empty output is success, empty output is failure.
            strRes = MainWindow.axHncaCtrl.DetachSign(m_param1, m_param2);

            if (strRes.Length != 0)
            {
                SetFunctionRes(true);
            }
            else
            {
                SetFunctionRes(false);
            }
        }

        public override void SetParam(string strMsg)
        {
            // 解释Param1
            m_param1 = GetParamstrByKey("Param1", strMsg);
            // 解释Param2
            m_param2 = GetParamstrByKey("Param2", strMsg);
        }
    }
		        // 分离签名
    class Function_DetachSignEx : EumFunction
    {
        /// <summary>
        /// Adds Param3 to the two values used by Function_DetachSign; all three are strings.
        /// </summary>
        private string m_param1;
        private string m_param2;
        private string m_param3;

        public Function_DetachSignEx()
        {
            m_FunctionType = 21;
            m_strFunctionName = "DetachSignEx";
        }

        public override void Function(ref string strRes )
        {
            // Success is taken from the length of the returned string, as in Function_DetachSign.
            strRes = MainWindow.axHncaCtrl.DetachSignEx(m_param1, m_param2, m_param3);

            if (strRes.Length != 0)
            {
                SetFunctionRes(true);
            }
            else
            {
                SetFunctionRes(false);
            }
        }

        public override void SetParam(string strMsg)
        {
            //解释Param1
            m_param1 = GetParamstrByKey("Param1", strMsg);
            //解释Param2
            m_param2 = GetParamstrByKey("Param2", strMsg);
            //解释Param3
            m_param3 = GetParamstrByKey("Param3", strMsg);
        }
    }
        // 数字信封加密
    class Function_EncryptEnvelop : EumFunction
    {
        /// <summary>
        /// Param1 and Param2 are stored as plain strings and passed in order to EncryptEnvelop.
        /// </summary>
        private string m_param1;
        private string m_param2;

        public Function_EncryptEnvelop()
        {
            m_FunctionType = 12;
            m_strFunctionName = "EncryptEnvelop";
        }

        public override void Function(ref string strRes )
        {
            // A non-empty envelope string sets the flag true; an empty string sets it false.
            strRes = MainWindow.axHncaCtrl.EncryptEnvelop(m_param1, m_param2);

            if (strRes.Length != 0)
            {
                SetFunctionRes(true);
            }
            else
            {
                SetFunctionRes(false);
            }
        }

        public override void SetParam(string strMsg)
        {
            // 解释Param1
            m_param1 = GetParamstrByKey("Param1", strMsg);
            // 解释Param2
            m_param2 = GetParamstrByKey("Param2", strMsg);
        }
    }
        // 数字信封加密
    class Function_EncryptEnvelopEx : EumFunction
    {
        /// <summary>
        /// Three string parameters, Param1 to Param3, passed in order to EncryptEnvelopEx.
        /// </summary>
        private string m_param1;
        private string m_param2;
        private string m_param3;
        
        public Function_EncryptEnvelopEx()
        {
            m_FunctionType = 19;
            m_strFunctionName = "EncryptEnvelopEx";
        }

        public override void Function(ref string strRes )
        {         
            // Follows the string convention used by Function_EncryptEnvelop: only emptiness of the
            // result decides the flag.
            strRes = MainWindow.axHncaCtrl.EncryptEnvelopEx(m_param1, m_param2, m_param3);
			
            if (strRes.Length != 0)
            {
                SetFunctionRes(true);
            }
            else
            {
                SetFunctionRes(false);
            }
        }

        public override void SetParam(string strMsg)
        {
            // 解释Param1
            m_param1 = GetParamstrByKey("Param1", strMsg);
            // 解释Param2
            m_param2 = GetParamstrByKey("Param2", strMsg);
            // 解释Param3
            m_param3 = GetParamstrByKey("Param3", strMsg);
        }
    }
		        // 产生指定长度的随机数
    class Function_GenRandom : EumFunction
    {
        /// <summary>
        /// Stored as an int, so SetParam must parse the text; the parsed number is what GenRandom
        /// receives.
        /// </summary>
        private  int m_param1;

        public Function_GenRandom()
        {
            m_FunctionType = 16;
            m_strFunctionName = "GenRandom";
        }

        public override void Function(ref string strRes )
        {
            // Non-empty output counts as success; the flag does not check that the output matches
            // the requested length.
            strRes = MainWindow.axHncaCtrl.GenRandom(m_param1);

            if (strRes.Length != 0)
            {
                SetFunctionRes(true);
            }
            else
            {
                SetFunctionRes(false);
            }
        }

        public override void SetParam(string strMsg)
        {
            // 解释Param1（随机数长度）
            string strRandomLen = GetParamstrByKey("Param1", strMsg);
            // int.Parse accepts only integer text: Param1[16] yields 16, while a missing Param1
            // (empty string) or text such as "16a" throws, and because Factory calls SetParam,
            // Factory throws too.
            m_param1 = int.Parse(strRandomLen);
        }
    }
		        // 产生指定长度的随机数
    class Function_GenRandomEx : EumFunction
    {
        /// <summary>
        /// Same int parameter handling as Function_GenRandom, passed to GenRandomEx instead.
        /// </summary>
        private  int m_param1;

        public Function_GenRandomEx()
        {
            m_FunctionType = 44;
            m_strFunctionName = "GenRandomEx";
        }

        public override void Function(ref string strRes )
        {
            // Success is judged by a non-empty result string only.
            strRes = MainWindow.axHncaCtrl.GenRandomEx(m_param1);

            if (strRes.Length != 0)
            {
                SetFunctionRes(true);
            }
            else
            {
                SetFunctionRes(false);
            }
        }

        public override void SetParam(string strMsg)
        {
            // 解释Param1（随机数长度）
            string strRandomLen = GetParamstrByKey("Param1", strMsg);
            // Parsing happens inside Factory's SetParam call, so an empty or non-integer Param1
            // raises there before Function can run.
            m_param1 = int.Parse(strRandomLen);
        }
    }
		        // 获取附加签名中的原文
    class Function_GetAttachedSignSource : EumFunction
    {
        /// <summary>
        /// Takes no parameters; SetParam ignores the request, so only FunctionType[35] is needed.
        /// </summary>
        public Function_GetAttachedSignSource()
        {
            m_FunctionType = 35;
            m_strFunctionName = "GetAttachedSignSource";
        }

        public override void Function(ref string strRes )
        {
            // Non-empty text from the control sets the flag true; an empty string sets it false.
            strRes = MainWindow.axHncaCtrl.GetAttachedSignSource();

            if (strRes.Length != 0)
            {
                SetFunctionRes(true);
            }
            else
            {
                SetFunctionRes(false);
            }
        }

        public override void SetParam(string strMsg)
        {
        }
    }
		        // 从印章数据获取图片
    class Function_GetBmpFromSealData : EumFunction
    {
        /// <summary>
        /// Param1 stays a string while Param2 is held as an unsigned int and must be parsed from
        /// its text.
        /// </summary>
        private string m_param1;
        private uint m_param2;

        public Function_GetBmpFromSealData()
        {
            m_FunctionType = 34;
            m_strFunctionName = "GetBmpFromSealData";
        }

        public override void Function(ref string strRes )
        {
            // Judged by the string convention: an empty result means failure.
            strRes = MainWindow.axHncaCtrl.GetBmpFromSealData(m_param1, m_param2);

            if (strRes.Length != 0)
            {
                SetFunctionRes(true);
            }
            else
            {
                SetFunctionRes(false);
            }
        }

        public override void SetParam(string strMsg)
        {
            // 解释Param1
            m_param1 = GetParamstrByKey("Param1", strMsg);
            // 解释Param2
            string strParam2 = GetParamstrByKey("Param2", strMsg);
            // uint.Parse rejects negative or non-numeric text, e.g. Param2[-1] or a missing
            // Param2, and throws; Param2[3] gives 3.
            m_param2 = uint.Parse(strParam2);
        }
    }
		        // 获取证书信息
    class Function_GetCertInfo : EumFunction
    {
        /// <summary>
        /// Param1 is held as an int and Param2 as a string; they go to GetCertInfo in that order.
        /// </summary>
        private int m_param1;
        private string m_param2;

        public Function_GetCertInfo()
        {
            m_FunctionType = 3;
            m_strFunctionName = "GetCertInfo";
        }

        public override void Function(ref string strRes )
        {
            // Non-empty certificate text means success; an empty string means failure.
            strRes = MainWindow.axHncaCtrl.GetCertInfo(m_param1, m_param2);
			
            if (strRes.Length != 0)
            {
                SetFunctionRes(true);
            }
            else
            {
                SetFunctionRes(false);
            }
        }

        public override void SetParam(string strMsg)
        {
            // 解释Param1
            string strGetWhatWithHash = GetParamstrByKey("Param1", strMsg);
            // An empty or non-integer Param1 makes int.Parse throw during Factory; Param2 is only
            // read after Param1 parses.
            m_param1 = int.Parse(strGetWhatWithHash);
            //解释Param2（需要获取的证书信息）
            m_param2 = GetParamstrByKey("Param2",strMsg);
        }
    }
		        // 获取最近一次接口调用产生的错误码
    class Function_GetErrorCode : EumFunction
    {
        /// <summary>
        /// Takes no parameters; the request needs only FunctionType[31].
        /// </summary>
        public Function_GetErrorCode()
        {
            m_FunctionType = 31;
            m_strFunctionName = "GetErrorCode";
        }

        public override void Function(ref string strRes )
        {
            // The flag is true only when the returned code is 0, so a nonzero code makes this call
            // report failure even though the control returned a value.
            long lRes = MainWindow.axHncaCtrl.GetErrorCode();
            if (lRes == 0)
            {
                SetFunctionRes(true);
            }
            else
            {
                SetFunctionRes(false);
            }
			// The code is always returned as decimal text, e.g. "0", so the caller can read it
			// whatever the flag says.
			strRes = lRes.ToString();
        }

        public override void SetParam(string strMsg)
        {
        }
    }
		        // 获取列表信息
    class Function_GetUselist : EumFunction
    {
        /// <summary>
        /// No parameters are read; SetParam is empty.
        /// </summary>
        public Function_GetUselist()
        {
            m_FunctionType = 99;
            m_strFunctionName = "GetUselist";
        }

        public override void Function(ref string strRes )
        {
            // Any non-empty list text counts as success; an empty list string is reported as
            // failure.
            strRes = MainWindow.axHncaCtrl.GetUselist();
			
            if (strRes.Length != 0)
            {
                SetFunctionRes(true);
            }
            else
            {
                SetFunctionRes(false);
            }
        }

        public override void SetParam(string strMsg)
        {
        }
    }
		        // 获取最近一次接口调用产生的错误信息
    class Function_GetErrorMessage : EumFunction
    {
        /// <summary>
        /// No parameters are read; the request needs only FunctionType[32].
        /// </summary>
        public Function_GetErrorMessage()
        {
            m_FunctionType = 32;
            m_strFunctionName = "GetErrorMessage";
        }

        public override void Function(ref string strRes )
        {
            // The flag follows the string convention, so it is true whenever a message is present;
            // this is the reverse of Function_GetErrorCode, whose flag is true only when the code
            // is 0.
            strRes = MainWindow.axHncaCtrl.GetErrorMessage();
			
            if (strRes.Length != 0)
            {
                SetFunctionRes(true);
            }
            else
            {
                SetFunctionRes(false);
            }
        }

        public override void SetParam(string strMsg)
        {
        }
    }
		        // 从设备获取印章图片（Base64）
    class Function_GetGMSealPicBase64FromDev : EumFunction
    {
        /// <summary>
        /// Param1 is passed unchanged to GetGMSealPicBase64FromDev.
        /// </summary>
        private string m_param1;

        public Function_GetGMSealPicBase64FromDev()
        {
            m_FunctionType = 98;
            m_strFunctionName = "GetGMSealPicBase64FromDev";
        }

        public override void Function(ref string strRes )
        {
            // A non-empty result sets the flag true; an empty one sets it false.
            strRes = MainWindow.axHncaCtrl.GetGMSealPicBase64FromDev(m_param1);
			
            if (strRes.Length != 0)
            {
                SetFunctionRes(true);
            }
            else
            {
                SetFunctionRes(false);
            }
        }

        public override void SetParam(string strMsg)
        {
            // 解释Param1
            m_param1 = GetParamstrByKey("Param1", strMsg);
        }
    }
		        // 获取印章图片
    class Function_GetGMSealPicFromDev : EumFunction
    {
        /// <summary>
        /// Three string parameters, Param1 to Param3, passed in that order to GetGMSealPicFromDev.
        /// </summary>
        private string m_param1;
        private string m_param2;
        private string m_param3;

        public Function_GetGMSealPicFromDev()
        {
            m_FunctionType = 97;
            m_strFunctionName = "GetGMSealPicFromDev";
        }

        public override void Function(ref string strRes )
        {
            // Success depends only on whether the returned string is empty.
            strRes = MainWindow.axHncaCtrl.GetGMSealPicFromDev(m_param1, m_param2, m_param3);
	
            if (strRes.Length != 0)
            {
                SetFunctionRes(true);
            }
            else
            {
                SetFunctionRes(false);
            }
        }

        public override void SetParam(string strMsg)
        {
            // 解释Param1
            m_param1 = GetParamstrByKey("Param1", strMsg);
            // 解释Param2
            m_param2 = GetParamstrByKey("Param2", strMsg);
            // 解释Param3
            m_param3 = GetParamstrByKey("Param3", strMsg);
        }
    }
        // 计算摘要
    class Function_GetHash : EumFunction
    {
        /// <summary>
        /// Param1 and Param2 are stored as strings and passed in that order to GetHash.
        /// </summary>
        private string m_param1;
        private string m_param2;

        public Function_GetHash()
        {
            m_FunctionType = 90;
            m_strFunctionName = "GetHash";
        }

        public override void Function(ref string strRes )
        {
            // Non-empty digest text means success; an empty string means failure.
            strRes = MainWindow.axHncaCtrl.GetHash(m_param1, m_param2);
	
            if (strRes.Length != 0)
            {
                SetFunctionRes(true);
            }
            else
            {
                SetFunctionRes(false);
            }
        }
        public override void SetParam(string strMsg)
        {
            // 解释Param1（原文）
            m_param1 = GetParamstrByKey("Param1", strMsg);
            // 解释Param2（摘要算法标识）
            m_param2 = GetParamstrByKey("Param2", strMsg);
        }
    }
		        // 获取MD5值，使用Base64格式返回
    class Function_GetMD5Base64 : EumFunction
    {
        /// <summary>
        /// The single Param1 value is handed to GetMD5Base64 as received.
        /// </summary>
        private string m_param1;

        public Function_GetMD5Base64()
        {
            m_FunctionType = 63;
            m_strFunctionName = "GetMD5Base64";
        }

        public override void Function(ref string strRes )
        {
            // The flag is set from the result length alone; the text itself is not checked here.
            strRes = MainWindow.axHncaCtrl.GetMD5Base64(m_param1);
			
            if (strRes.Length != 0)
            {
                SetFunctionRes(true);
            }
            else
            {
                SetFunctionRes(false);
            }
        }

        public override void SetParam(string strMsg)
        {
            // 解释Param1
            m_param1 = GetParamstrByKey("Param1", strMsg);
        }
    }
        // 获取印章
    class Function_GetSeal : EumFunction
    {
        /// <summary>
        /// Param1 stays a string while Param2 is held as an int parsed from its text.
        /// </summary>
        private string m_param1;
        private int m_param2;

        public Function_GetSeal()
        {
            m_FunctionType = 66;
            m_strFunctionName = "GetSeal";
        }

        public override void Function(ref string strRes )
        {
            // An empty returned string sets the flag false; any other text sets it true.
            strRes = MainWindow.axHncaCtrl.GetSeal(m_param1, m_param2);
			
            if (strRes.Length != 0)
            {
                SetFunctionRes(true);
            }
            else
            {
                SetFunctionRes(false);
            }
        }

        public override void SetParam(string strMsg)
        {
            // 解释Param1
            m_param1 = GetParamstrByKey("Param1", strMsg);
            // 解释Param2
            string strListNum = GetParamstrByKey("Param2", strMsg);
            // int.Parse throws for an empty or non-integer Param2, e.g. a request without Param2,
            // so Factory fails for such requests; Param2[0] gives 0.
            m_param2 = int.Parse(strListNum);
        }
    }
		        // 获取印章（SM2）
    class  Function_GetSealForSM2 : EumFunction
    {
        /// <summary>
        /// Same parameter layout as Function_GetSeal: a string Param1 and an int Param2.
        /// </summary>
        private string m_param1;
        private int m_param2;

        public Function_GetSealForSM2()
        {
            m_FunctionType = 69;
            m_strFunctionName = "GetSealForSM2";
        }

        public override void Function(ref string strRes )
        {
            // Success follows the string convention: non-empty output is success.
            strRes = MainWindow.axHncaCtrl.GetSealForSM2(m_param1, m_param2);
			
            if (strRes.Length != 0)
            {
                SetFunctionRes(true);
            }
            else
            {
                SetFunctionRes(false);
            }
        }

        public override void SetParam(string strMsg)
        {
            // 解释Param1
            m_param1 = GetParamstrByKey("Param1", strMsg);
            // 解释Param2
            string strListNum = GetParamstrByKey("Param2", strMsg);
            // As in Function_GetSeal, a missing or non-integer Param2 makes int.Parse throw while
            // Factory is still building the object.
            m_param2 = int.Parse(strListNum);
        }
    }
}
