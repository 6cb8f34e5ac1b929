/*
 * Gathers constants shared across the program: three consecutive socket ports (60010 to 60012),
 * one-letter codes for the mouse buttons, "Y"/"N" result codes, the MASTER and SLAVE mode names, a
 * window message number, a system parameter number and user-facing text shown when sending data
 * fails.
 */
namespace MITETOR.BeanFactory
{
    using System;
    
    class Const
    {
        public static class Definition
        {
            internal const int SOCKET_PORT_WHERE_IS = 60010;
            internal const int SOCKET_PORT_LOCAL = 60011;
            internal const int SOCKET_PORT_LOCAL_SESSION = 60012;
                        
            internal const String BUTTON_LEFT = "L";
            internal const String BUTTON_RIGHT = "R";
            internal const String BUTTON_MID = "M";
            internal const String BUTTON_BACK = "B";
            internal const String BUTTON_FOWARD = "F";
            internal const int WM_USER_CLIPBOARD_CHANGE = 9999;
            internal const String RESULT_YES = "Y";
            internal const String RESULT_NO = "N";
            internal const String MODE_KIND_MASTER = "MASTER";
            internal const String MODE_KIND_SLAVE = "SLAVE";
            internal const int SPI_SETMOUSESONAR = 0x101d;
            internal const String TranferErrMsg = "데이터 보내기를 실패하였습니다.\r\n다시 시도해 주시기 바랍니다.";
        }
    }
}
