namespace Ellemex.Framework.Burn.ViewModel
{
    /// <summary>
    /// This enumeration contains all supported Burn Sessions. UDF Partition
    /// and UDF Revision are contained in this separate enumeration
    /// as it is applicable to optical media. The rest is implemented in
    /// the according session.
    /// </summary>
    public enum UDFPartitionType
    {
        /// <summary>UDF Primary Partition</summary>
        PrimaryPartition,
        /// <summary>UDF Logical Partition</summary>
        LogicalPartition,
        /// <summary>UDF All Partitions</summary>
        AllPartitions,
        /// <summary>Not Applicable</summary>
        NotApplicable
    }

    /// <summary>
    /// 
    /// </summary>
    public enum UDFRevisionNumber
    {
        /// <summary>
        /// No or an older UDF revision
        /// </summary>
        NoOrOlderRevision = 0,
        /// <summary>
        /// 
        /// UDF 1.02
        /// </summary>
        UDFCompliant102 = 1,
        /// <summary>
        /// UDF 1.5
        /// </summary>
        UDFCompliant150 = 2,
        /// <summary>
        /// UDF 2.00
        /// </summary>
        UDFCompliant200 = 3,
        /// <summary>
        /// UDF 2.01
        /// </summary>
        UDFCompliant201 = 4,
        /// <summary>
        /// UDF 2.50
        /// </summary>
        UDFCompliant250 = 5,
        /// <summary>
        /// UDF 2.60
        /// </summary>
        UDFCompliant260 = 6        
    }

    /// <summary>
    /// This structure contains information on a file system. The concrete
    /// file system needs to be read on querying this information to get
    /// the exact file system information (file systems are divided into
    /// UDF and ISO 9660).
    /// </summary>
    public struct FSInfo
    {
        /// <summary>
        /// 
        /// </summary>
        public FSType FSType;
        /// <summary>
        /// 
        /// </summary>
        public ISO9660Mode ISO9660Mode;
        /// <summary>
        /// 
        /// </summary>
        public UDFPartitionType UDFPartitionType;
        /// <summary>
        /// 
        /// </summary>
        public UDFRevisionNumber UDFRevisionNumber;
    }
}
