/*
 * Plain holder for one attribute's identifier, type, user, access setting and value, each a
 * settable string.
 */
using System;
using System.Windows.Forms;

namespace Cim2Bly
{
    public class CimAttribute
    {
        public string Id { get; set; }
        public string Type { get; set; }
        public string User { get; set; }
        public string Access { get; set; }
        public string value { get; set; }
    }
}
