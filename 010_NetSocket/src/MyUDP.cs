/*
 * Plain data record for a UDP peer: user id, nickname, block id, last receive time, endpoint,
 * email and Headpic, with no behavior.
 */
using System;

namespace NetSocket
{
    public class MyUDP
    {
        public int UserId { get; set; }

        public string NickName { get; set; }

        public string BlockId { get; set; }

        public DateTime? LastRevTime { get; set; }

        public System.Net.IPEndPoint IPEndPoint;

        public string Email;

        public string Headpic;
    }
}
