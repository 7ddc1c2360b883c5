/*
 * Plain record of one equipment-use entry: which machine, for which sample and age day, who used
 * it, what was done, and between which start and end times. It holds no logic.
 */
using System;

namespace BRARITOR.Model
{
    public class MachineRecord
    {
        public int RowID { get; set; }
        public string ZRCode { get; set; }
        public string SampleID { get; set; }
        public string AgeDay { get; set; }
        public string UsePerson { get; set; }
        public string UseDetails { get; set; }
        public System.DateTime UseStartDateTime { get; set; }
        public System.DateTime UseEndDateTime { get; set; }
        public int MachineID { get; set; }
        public string MachineName { get; set; }
        public string ProjectName { get; set; }
    }
}
