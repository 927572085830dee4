/*
 * COM-visible terminal network settings, exposed through _EcrConfigModel; the port defaults to
 * 1500 when not set.
 */
using DradaTec.Other;
using Newtonsoft.Json;
using System;
using System.Runtime.InteropServices;

namespace DradaTec.Ecr
{
    [ComVisible(true)]
    [Guid("CCF7915C-041D-4FA1-80C4-163F862EB903")]
    [ClassInterface(ClassInterfaceType.None)]
    public class EcrPublicConfig : _EcrConfigModel
    {

        public string networkIp { get; set;  }

        public int networkPort { get; set; } = 1500;

    }
}
