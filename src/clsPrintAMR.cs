/*
 * Checks whether one printer address answers an ICMP echo and hands the outcome to a callback
 * supplied by the caller. ScanPort stores the address and the callback. Scan builds an ePrint
 * result, fills its status from PingPrinter and raises the callback with it. ePrint carries only
 * the address and that reachable flag.
 */
using System;
using System.Text;
using System.Net.NetworkInformation;

namespace DG
{
    public class ePrint : Object
    {
        public bool fStt = false;
        public String ip;

    }

    public class ScanPort
    {
        public delegate void TraceHandler(ref ePrint p);
        public event TraceHandler _trace;

        public string _ip = "";
        /// <summary>
        /// The private constructor means every instance must be given an address and a callback.
        /// </summary>
        private ScanPort() { }
        public ScanPort(String ip, TraceHandler trace)
        {
            _ip = ip;
            _trace = trace;
        }

        public void Scan()
        {
            try
            {
                ePrint p = new ePrint();
                p.ip = _ip;
                p.fStt = false;
                String details = "";
                // The status is true only when the reply is Success. A timeout, an unreachable
                // host or a thrown exception all give false.
                p.fStt = PingPrinter(_ip, ref details);

                // The callback receives the result by reference and is skipped when none was
                // given. An exception it throws is caught below and written to the console.
                if (_trace != null) _trace(ref p);
            }
            catch (Exception ex)
            {
                Console.Write("Error Scan() {0}\r\n", ex);
            }
        }

        bool PingPrinter(string url, ref string details)
        {
            details = "";
            try
            {
                PingOptions options = new PingOptions();
                options.DontFragment = true;
                Ping pingSender = new Ping();

                // Create a buffer of 32 bytes of data to be transmitted.
                string data = "aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa";
                byte[] buf = System.Text.Encoding.ASCII.GetBytes(data);
                // The echo waits 120 ms, so a printer slower than that to answer is reported as
                // not found. DontFragment keeps the 32-byte packet whole.
                int timeout = 120;
                PingReply reply = pingSender.Send(url, timeout, buf, options);
                pingSender.Dispose();

                if (reply.Status == IPStatus.Success)
                {
                    details += String.Format("Ping : {0}\r\n", url);
                    details += String.Format("Address: {0}\r\n", reply.Address.ToString());
                    details += String.Format("RoundTrip time: {0}\r\n", reply.RoundtripTime);
                    details += String.Format("RoundTrip time: {0}\r\n", reply.RoundtripTime);
                    details += String.Format("Time to live: {0} \r\n", reply.Options.Ttl);
                    details += String.Format("Don't fragment: {0} \r\n", reply.Options.DontFragment);
                    details += String.Format("Buffer size: {0} \r\n\r\n", reply.Buffer.Length);
                    return true;
                }
                else
                {
                    details += String.Format("Ping test.Printer not found  ip:{0} \r\n", url);
                    return false;
                }
            }
            catch (Exception ex)
            {
                details = String.Format("Error PingPrinter() {0}\r\n", ex);
                return false;
            }
        }
    }
}
