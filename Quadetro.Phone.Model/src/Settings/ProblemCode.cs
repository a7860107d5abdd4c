/*
 * Data holder for a problem code: its ids, code, text, comments, photo requirement and icon.
 */
using System.Collections.Generic;

namespace Quadetro.Phone.Model.Settings
{
    public class ProblemCode
    {
        public int Id { get; set; }
        public int DeliveryUpdateId { get; set; }
        public string Code { get; set; }
        public string Pi { get; set; }
        public string Description { get; set; }
        public List<Comment> Comments { get; set; }
        public bool IsPhotoRequired { get; set; }
        public ProblemCodeIcons Icon { get; set; }

        /// <summary>
        /// Any string conversion of a problem code gives its Description, and null while that is
        /// unset.
        /// </summary>
        public override string ToString()
        {
            return this.Description;
        }
    }
}
