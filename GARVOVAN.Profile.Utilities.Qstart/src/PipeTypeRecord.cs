/*
 * Holds a description string paired with a pipe type, both set in the constructor and exposed
 * read-only.
 */
namespace GARVOVAN.Profile.Utilities.Qstart
{
    public class PipeTypeRecord
    {
        private string description = null;
        private GARVOVAN.Profile.Utilities.Core.PipeType pipeType = Core.PipeType.Circle;

        public PipeTypeRecord(string desc, Utilities.Core.PipeType type)
        {
            description = desc;
            pipeType = type;
        }

        public string Description
        {
            get { return description; }
        }

        public Utilities.Core.PipeType PipeType
        {
            get { return pipeType; }
        }
    }
}
