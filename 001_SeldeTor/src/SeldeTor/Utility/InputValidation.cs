using System;
using System.Text.RegularExpressions;

namespace SeldeTor.Utility
{
    /// <summary>
    /// Provides the ability to validate the input data points for a certain configuration constructs.
    /// </summary>
    public class InputValidation
    {
        private const string IP_ADDRESS_REGEX = @"^((25[0-5]|2[0-4]\d|[01]\d\d|\d?\d)\.){3}(25[0-5]|2[0-4]\d|[01]\d\d|\d?\d)$";
        private const string DOMAIN_NAME_REGEX = @"^[\w-.]+$";

        /// <summary>
        /// Validates the specified domain name.
        /// </summary>
        /// <param name="domainName">Name of the domain.</param>
        /// <returns>
        /// 	<c>true</c> if [is valid domain] [the specified domain name]; otherwise, <c>false</c>.
        /// </returns>
        public static bool ValidateDomain(string domainName)
        {
            try
            {
                // Allows lengths 3 to 255. A null value throws here, and the catch turns that into
                // false.
                if (domainName.Length < 3 || domainName.Length > 255)
                {
                    return false;
                }
                return Regex.IsMatch(domainName, DOMAIN_NAME_REGEX, RegexOptions.IgnoreCase);

            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Validates the IP address.
        /// </summary>
        /// <param name="ipAddress">The ip address.</param>
        /// <returns>
        /// 	<c>true</c> if valid ip address; otherwise, <c>false</c>.
        /// </returns>
        public static bool ValidateIpAddress(string ipAddress)
        {
            try
            {
                // A null value makes IsMatch throw, and the catch returns false.
                return Regex.IsMatch(ipAddress, IP_ADDRESS_REGEX, RegexOptions.IgnoreCase);

            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Validates the port.
        /// </summary>
        /// <param name="port">The port.</param>
        /// <returns>
        /// 	<c>true</c> if port is valid; otherwise, <c>false</c>.
        /// </returns>
        public static bool ValidatePort(string port)
        {
            try
            {
                // Null, non-numeric or out-of-range text throws here and ends up as false.
                int portnumber = Int32.Parse(port);
                // Accepts 1 through 65534. Zero, negatives and 65535 all return false.
                if (portnumber > 0 && portnumber < 65535)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
