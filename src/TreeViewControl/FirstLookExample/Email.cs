/*
 * One message shown in a folder's details: sender, time received, subject and body.
 */
using System;

namespace TORRIVEX.Examples.TreeViewControl.FirstLookExample
{
    public class Email
    {
        public string Sender { get; set; }

        public DateTime Received { get; set; }

        public string Subject { get; set; }

        public string Message { get; set; }
    }
}
