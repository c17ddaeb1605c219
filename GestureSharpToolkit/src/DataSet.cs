namespace GestureSharpToolkit
{
    /// <summary>
    /// A data set on disk: one subfolder of Folder per participant, holding one file
    /// "&lt;gesture type&gt;.xml" per gesture type.
    /// </summary>
    public class DataSet
    {
        public string Folder { get; set; }

        public string[] Participants { get; set; }

        public string[] Gestures { get; set; }
    }
}
