namespace BRITEVEX.GOTK.GUI.Controllers
{
    using System;

    /// <summary>
    /// Provides a controller which does nothing, for times like when a programme first starts.
    /// </summary>
    internal sealed class NullController :
        IController
    {
        /// <summary>
        /// An instance of the null controller.
        /// </summary>
        internal static IController Instance = new NullController();

        /// <summary>
        /// Initializes a new instance of the <see cref="NullController"/> class.
        /// </summary>
        private NullController()
        {
        }

        /// <see cref="IController.Frame()" />
        ControllerFrameResult IController.Frame()
        {
            // Reports completion at once on every frame, doing nothing.
            return ControllerFrameResult.Completed;
        }

        /// <summary>
        /// Gets the type of the controller
        /// </summary>
        ControllerType IController.Type
        {
            // Identifies this controller as the null type to callers that test the controller
            // type.
            get
            {
                return ControllerType.Null;
            }
        }
    }
}
