namespace SelvoFen.App.Rise.Mvvm
{
    /// <summary>
    /// A message to show in a message box, and whether Enter closes it.
    /// </summary>
    public class MessageBoxViewService
    {
        public MessageBoxViewService(string content, bool enterValidate)
        {
            Content = content;
            EnterValidate = enterValidate;
        }

        public string Content { get; }
        public bool EnterValidate { get; }
    }
}
