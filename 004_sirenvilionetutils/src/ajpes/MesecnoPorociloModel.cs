using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.ajpes
{
    /// <summary>
    /// One monthly report row, exposed to COM callers through the _MesecnoPorociloModel interface.
    /// </summary>
    [ComVisible(true)]
    [Guid("66AD052B-D434-4352-9735-978578EC2E3E")]
    [ClassInterface(ClassInterfaceType.None)]
    public class MesecnoPorociloModel : _MesecnoPorociloModel
    {
        public int object_identifier { get; set; }
        public int year { get; set; }
        public int month { get; set; }
        public int status { get; set; }
        public int additional_bed_count { get; set; }
        public int units_sold { get; set; }
        public int opened_days { get; set; }
        public int rowId { get; set; }
        public bool success { get; set; }

        private System.Collections.Generic.List<
            MesecnoPorociloRowStatusModel> statusList = new System.Collections.Generic.List<
                MesecnoPorociloRowStatusModel>();

        public System.Collections.Generic.List<MesecnoPorociloRowStatusModel> mesecnoPorociloStatusList
        {
            get
            {
                return statusList;
            }
            set
            {
                statusList = value;
            }
        }

        /// <summary>
        /// Returns an array copy of the list, since COM callers cannot use a generic List directly.
        /// </summary>
        public MesecnoPorociloRowStatusModel[] getStatus()
        {
            return statusList.ToArray();
        }
    }
}
