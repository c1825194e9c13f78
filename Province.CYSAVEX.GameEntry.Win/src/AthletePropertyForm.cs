/*
 * Shows one athlete's details taken from the frame's grid. DoShowData reads the grid's current row
 * cell by cell, looked up by the Athlete field names, turns each value into text and passes it
 * through setter-only properties into the matching text boxes. The two photos are not read from
 * the grid: they are fetched from the athlete table by the row's ID and decoded from bytes.
 * DoShowControlsState then sets up the registration photo so that save-as is on and clear and open
 * are off.
 */
using System;
using Synelix.Framework;
using Synelix.Framework.Win;
using Synelix.Enterprise;
using System.Windows.Forms;
using static Province.CYSAVEX.GameEntry.Database.GameEntryIntf;
namespace Province.CYSAVEX.GameEntry.Win
{
    public partial class AthletePropertyForm : EditForm
    {
        /// <summary>
        /// InitializeComponent must run before any property setter below, since each setter writes
        /// straight into a control that it creates.
        /// </summary>
        public AthletePropertyForm()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Same as above, but hands the given frame to the EditForm base.
        /// </summary>
        public AthletePropertyForm(BSDataSetFrame frame)
            : base(frame)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each setter-only property like this one maps one athlete field to one text box. With no
        /// getter, a shown value can only be read back from the control itself.
        /// </summary>
        protected string Code
        {
            set
            {
                textBox_Code.Text = value;
            }
        }

        protected string AthleteName
        {
            set
            {
                textBox_Name.Text = value;
            }
        }

        protected string GenderName
        {
            set
            {
                textBox_Gender.Text = value;
            }
        }

        protected string NationName
        {
            set
            {
                textBox_Nation.Text = value;
            }
        }

        protected string GrantDept
        {
            set
            {
                textBox_GrantDept.Text = value;
            }
        }

        protected string Address
        {
            set
            {
                textBox_Address.Text = value;
            }
        }

        protected string Link
        {
            set
            {
                textBox_Link.Text = value;
            }
        }
        
        protected string Birthday
        {
            set
            {
                textBox_Birthday.Text = value;
            }
        }

        protected string AthleteHeight
        {
            set
            {
                textBox_Height.Text = value;
            }
        }

        protected string AthleteWeight
        {
            set
            {
                textBox_Weight.Text = value;
            }
        }

        protected string RegCode
        {
            set
            {
                textBox_RegCode.Text = value;
            }
        }

        protected string Bone
        {
            set
            {
                textBox_Bone.Text = value;
            }
        }

        protected string TechRank
        {
            set
            {
                textBox_TechRank.Text = value;
            }
        }

        protected string County
        {
            set
            {
                textBox_County.Text = value;
            }
        }

        protected string Delegation
        {
            set
            {
                textBox_Delegation.Text = value;
            }
        }

        protected string Event
        {
            set
            {
                textBox_Event.Text = value;
            }
        }

        protected string Bib
        {
            set
            {
                textBox_Bib.Text = value;
            }
        }

        protected string Description
        {
            set
            {
                textBox_Description.Text = value;
            }
        }

        /// <summary>
        /// Accepts the raw database value. Only a byte array is decoded into an image; null, DBNull
        /// or any other type clears the box, so an athlete without an ID photo shows an empty box
        /// instead of the previous athlete's photo.
        /// </summary>
        protected object IDPhoto
        {
            set
            {
                if ((!object.ReferenceEquals(value, null)) && (value is byte[]))
                    this.ImgIDPhoto.Image = ConvertTool.ToImage((byte[])value);
                else
                    this.ImgIDPhoto.Image = null;
            }
        }

        /// <summary>
        /// Same rule as IDPhoto, applied to ImgPhoto.
        /// </summary>
        protected object Photo
        {
            set
            {
                if ((!object.ReferenceEquals(value, null)) && (value is byte[]))
                    this.ImgPhoto.Image = ConvertTool.ToImage((byte[])value);
                else
                    this.ImgPhoto.Image = null;
            }
        }

        /// <summary>
        /// Assumes Grid.CurrentRow is set. Every cell is read with Value.ToString(), so a DBNull
        /// cell becomes an empty string, while a null Value would throw.
        /// </summary>
        protected override void DoShowData()
        {
            Code = Grid.CurrentRow.Cells[Athlete.Code.FieldName].Value.ToString();
            GenderName = Grid.CurrentRow.Cells[Athlete.GenderName.FieldName].Value.ToString();
            AthleteName = Grid.CurrentRow.Cells[Athlete.Name.FieldName].Value.ToString();
            NationName = Grid.CurrentRow.Cells[Athlete.NationName.FieldName].Value.ToString();
            GrantDept = Grid.CurrentRow.Cells[Athlete.GrantDept.FieldName].Value.ToString();
            Address = Grid.CurrentRow.Cells[Athlete.Address.FieldName].Value.ToString();
            // Round-trips through DateTime to drop the time part; an empty cell shows blank and an
            // unparsable cell throws here. Date keeps a 00:00:00 time, which ToString
            // still prints.
            string birthday = Grid.CurrentRow.Cells[Athlete.Birthday.FieldName].Value.ToString();
            Birthday = birthday.Length == 0 ? string.Empty : Convert.ToDateTime(birthday).Date.ToString();
            Link = Grid.CurrentRow.Cells[Athlete.Link.FieldName].Value.ToString();
            AthleteHeight = Grid.CurrentRow.Cells[Athlete.Height.FieldName].Value.ToString();
            AthleteWeight = Grid.CurrentRow.Cells[Athlete.Weight.FieldName].Value.ToString();
            RegCode = Grid.CurrentRow.Cells[Athlete.RegCode.FieldName].Value.ToString();
            Bone = Grid.CurrentRow.Cells[Athlete.Bone.FieldName].Value.ToString();
            // Rank, county, delegation and event come from their Name columns, so these boxes show
            // names, as the gender and nation boxes do.
            TechRank = Grid.CurrentRow.Cells[Athlete.TechRankName.FieldName].Value.ToString();
            County = Grid.CurrentRow.Cells[Athlete.CountyName.FieldName].Value.ToString();
            Delegation = Grid.CurrentRow.Cells[Athlete.DelegationName.FieldName].Value.ToString();
            Event = Grid.CurrentRow.Cells[Athlete.EventName.FieldName].Value.ToString();
            Bib = Grid.CurrentRow.Cells[Athlete.Bib.FieldName].Value.ToString();
            Description = Grid.CurrentRow.Cells[Athlete.Description.FieldName].Value.ToString();
            // Each photo is read by its own lookup on the athlete table, matching the ID column
            // against this row's ID cell. So every call makes two lookups, and the results go
            // through the object setters above.
            IDPhoto = Connection.GetFieldValue(Athlete.TableName, Athlete.IDPhoto.FieldName,
                            Athlete.ID.FieldName, Grid.CurrentRow.Cells[Athlete.ID.FieldName].Value);
            Photo = Connection.GetFieldValue(Athlete.TableName, Athlete.Photo.FieldName,
                            Athlete.ID.FieldName, Grid.CurrentRow.Cells[Athlete.ID.FieldName].Value);
        }

        /// <summary>
        /// Runs the base state logic first, so these settings are what remain for ImgPhoto. The
        /// control and its operation toolbar are enabled so its buttons respond. Clear and Open are
        /// disabled, so no image can be removed or loaded here, while Save As stays on to export
        /// the shown photo.
        /// </summary>
        protected override void DoShowControlsState()//重写此方法，为显示传图片做准备
        {
            base.DoShowControlsState();

            ImgPhoto.Enabled = true;
            ImgPhoto.Toolbar_Operation.Enabled = true;

            ImgPhoto.Tool_Button_Clear.Enabled = false;
            ImgPhoto.Tool_Button_Open.Enabled = false;

            ImgPhoto.Tool_Button_SaveAs.Enabled = true;
        }
    }
}
