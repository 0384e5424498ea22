// Stand-in for Add-in Express (AddinExpress.MSO), which can't be had here: a command bar and its
// controls, as components of the add-in module's container. It offers only what WordSmart calls.
using System.Collections;
using System.ComponentModel;
using System.Drawing;

namespace AddinExpress.MSO
{
    public delegate void ADXClick_EventHandler(object sender);

    public enum ADXMsoBarPosition
    {
        msoBarLeft = 0,
        msoBarTop = 1,
        msoBarRight = 2,
        msoBarBottom = 3,
        msoBarFloating = 4,
        msoBarPopup = 5,
        msoBarMenuBar = 6
    }

    public class ADXCommandBarControlCollection : CollectionBase
    {
        public ADXCommandBarControl this[int index] { get { return (ADXCommandBarControl)List[index]; } }

        public int Add(ADXCommandBarControl control)
        {
            return List.Add(control);
        }
    }

    public class ADXCommandBar : Component
    {
        private readonly ADXCommandBarControlCollection controls = new ADXCommandBarControlCollection();
        private string commandBarName;
        private string commandBarTag;
        private ADXMsoBarPosition position = ADXMsoBarPosition.msoBarTop;
        private ADXOfficeHostApp supportedApps;
        private int updateCounter;

        public ADXCommandBar(IContainer container)
        {
            container.Add(this);
        }

        public string CommandBarName { get { return commandBarName; } set { commandBarName = value; } }
        public string CommandBarTag { get { return commandBarTag; } set { commandBarTag = value; } }
        public ADXCommandBarControlCollection Controls { get { return controls; } }
        public ADXMsoBarPosition Position { get { return position; } set { position = value; } }
        public ADXOfficeHostApp SupportedApps { get { return supportedApps; } set { supportedApps = value; } }
        public int UpdateCounter { get { return updateCounter; } set { updateCounter = value; } }
    }

    public class ADXCommandBarControl : Component
    {
        private string caption;
        private string controlTag;
        private bool beginGroup;
        private int updateCounter;

        public ADXCommandBarControl(IContainer container)
        {
            container.Add(this);
        }

        public string Caption { get { return caption; } set { caption = value; } }
        public string ControlTag { get { return controlTag; } set { controlTag = value; } }
        public bool BeginGroup { get { return beginGroup; } set { beginGroup = value; } }
        public int UpdateCounter { get { return updateCounter; } set { updateCounter = value; } }
    }

    public class ADXCommandBarPopup : ADXCommandBarControl
    {
        private readonly ADXCommandBarControlCollection controls = new ADXCommandBarControlCollection();

        public ADXCommandBarPopup(IContainer container) : base(container)
        {
        }

        public ADXCommandBarControlCollection Controls { get { return controls; } }
    }

    public class ADXCommandBarButton : ADXCommandBarControl
    {
        private Color imageTransparentColor;

        public ADXCommandBarButton(IContainer container) : base(container)
        {
        }

        public Color ImageTransparentColor { get { return imageTransparentColor; } set { imageTransparentColor = value; } }

        public event ADXClick_EventHandler Click;

        // Called by the host when the user clicks the button (CommandBarButton.Execute in Office).
        public void Execute()
        {
            if (Click != null) Click(this);
        }
    }
}
