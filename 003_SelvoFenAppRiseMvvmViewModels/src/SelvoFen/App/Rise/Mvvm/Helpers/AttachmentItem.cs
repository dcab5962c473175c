namespace SelvoFen.App.Rise.Mvvm.Helpers
{
    /// <summary>
    /// A file attached to an appointment or a mail: the name shown and the file's path.
    /// </summary>
    public class AttachmentItem
    {
        public string Name { get; set; }

        public string PathFile { get; set; }
    }
}
