using System;
using System.Text;

namespace Sunny.Lib
{
    public class ConvertHelper
    {
        /// <summary>
        /// The encoding of that name, null for an unknown name.
        /// </summary>
        public static Encoding GetEncodingByName(string name)
        {
            try
            {
                return Encoding.GetEncoding(name);
            }
            catch (ArgumentException)
            {
                return null;
            }
        }
    }
}
