/*
 * Describes one GS1 group: code, description, sizes, type and mode.
 */
namespace SelvoFen.App.Rise.Mvvm.Helpers
{
    //GS1 exemple
    // code -> 91
    // description -> Description libre
    // size -> 20
    public class GS1_Group
    {
        public string Code;
        public string Description;
        public int Size;
        public int MaxSize;

        public GS1_Group_Type GroupType;
        public GS1_Group_Mode GroupMode;

        /// <summary>
        /// Zero MaxSize means fixed length; any other value marks it variable.
        /// </summary>
        public bool IsVariable => MaxSize != 0;
    }
}
