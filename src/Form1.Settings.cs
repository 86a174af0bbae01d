namespace EvreTor
{
    // Member-only skeleton: its own issue gives these their behaviour.
    public partial class Form1
    {
        private void Config_SET()
        {
        }

        private void Config_GET()
        {
        }

        private void update_botom_calendar()
        {
        }

        private void pg_GET()
        {
        }

        private void pg_SET()
        {
        }
    }
}
