namespace MITETOR.Function
{
    using System;

    public static class funcMath
    {
        /// <summary>
        /// The integer in the string, or 0 when there is none.
        /// </summary>
        public static int Vali(string pValue)
        {
            int lResult;
            return int.TryParse(pValue, out lResult) ? lResult : 0;
        }
    }
}
