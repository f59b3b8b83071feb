namespace Database_Generator
{
    partial class SerialControl
    {
        // SKELETON (issue 6)
        private void InitializeComponent() { }
    }
}
