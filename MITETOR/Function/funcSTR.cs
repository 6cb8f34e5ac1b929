namespace MITETOR.Function
{
    using System;

    public static class funcSTR
    {
        /// <summary>
        /// Trims the address and drops the leading zeros of each dotted part.
        /// Example: "192.168.001.010" gives "192.168.1.10".
        /// </summary>
        public static string FixIPAddress(string pAddress)
        {
            string[] lParts = pAddress.Trim().Split('.');

            for (int i = 0; i < lParts.Length; i++)
            {
                lParts[i] = lParts[i].Trim().TrimStart('0');
                if (lParts[i].Length == 0)
                {
                    lParts[i] = "0";
                }
            }

            return string.Join(".", lParts);
        }
    }
}
