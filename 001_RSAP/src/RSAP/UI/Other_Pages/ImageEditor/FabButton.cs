/*
 * Provides an image button that reacts to a tap by shrinking to 80% and growing back. Only after
 * the animation does it execute the bound Command with CommandParameter and raise ItemTapped. The
 * constructor wires this up by attaching a single tap recognizer in Initialize.
 */
using System;
using System.Windows.Input;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;

namespace RSAP.UI.Other_Pages.ImageEditor
{
    class FabButton : ImageButton
    {

        public static readonly BindableProperty CommandProperty =
             BindableProperty.Create(nameof(Command),
                                     typeof(ICommand),
                                     typeof(ImageButton));

        public static readonly BindableProperty CommandParameterProperty =
             BindableProperty.Create(nameof(CommandParameter),
                                     typeof(object),
                                     typeof(ImageButton),
                                     null);

        /// <summary>
        /// The empty default handler lets ItemTapped be invoked without a null check.
        /// </summary>
        public event EventHandler ItemTapped = delegate
        {

        };
        public FabButton()
        {
            this.Initialize();
        }
        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        /// <summary>
        /// Each read builds a new Command, so every call to Initialize attaches another recognizer
        /// and makes each tap run the animation and command once more. The shrink of 50 ms, pause
        /// of 100 ms and growth of 50 ms put about 200 ms before the command runs.
        /// </summary>
        ICommand TransitionCommand => new Command(

            async () =>
            {
                // The anchor sits near the centre, so the button shrinks toward its middle rather
                // than a corner.
                this.AnchorX = 0.48;
                this.AnchorY = 0.48;

                await this.ScaleTo(0.8, Convert.ToUInt16(50), Easing.Linear);

                await System.Threading.Tasks.Task.Delay(100);

                await this.ScaleTo(1, Convert.ToUInt16(50), Easing.Linear);

                Command?.Execute(CommandParameter);
                ItemTapped(this, EventArgs.Empty);
            });

        public void Initialize()
        {
            this.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = TransitionCommand
            });
        }
    }
}
