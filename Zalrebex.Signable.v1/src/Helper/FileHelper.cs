/*
 * Reads a whole file into memory and returns its bytes as a Base64 string; a blank path returns an
 * empty string without reading anything.
 */
using System;

namespace Zalrebex.Signable.v1.Helper
{
    public static class FileHelper
    {
        public static String ConvertFileToBase64Encode( String filepath)
        {
            if(String.IsNullOrWhiteSpace(filepath))
            {
                return string.Empty;
            }

            return Convert.ToBase64String( System.IO.File.ReadAllBytes( filepath ) );

        }
    }
}
