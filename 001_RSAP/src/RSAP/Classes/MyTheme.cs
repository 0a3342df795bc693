/*
 * Switches the app between colour themes by writing named colours and font styles into the
 * application's resource dictionary, then rebuilding a set of keyed control styles from them. One
 * shared MyThemes object does the work. SetTheme first makes sure the dictionary exists, then
 * calls one palette method, which overwrites the colour keys and then calls SetDefaultStyles so
 * the styles pick up the new values. After that SetTheme copies the navigation values into
 * properties, stores the choice on the current local user when there is one, and raises
 * ThemeUpdated. GetThemesList supplies the number-to-name pairs a picker can show, and those
 * numbers are what SetTheme expects.
 */
using RSAP.UI.RdSapPages.SubControls;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;

namespace RSAP.Classes
{
  /// <summary>
  /// Holds the theme logic and the navigation values read back from the resources. The constructor
  /// is private, so the only instance comes from the static Instance accessor, which creates it on
  /// first use. Every caller therefore shares the same properties and the same ThemeUpdated
  /// subscribers.
  /// </summary>
  public class MyThemes
  {
    /// <summary>
    /// The numbers are explicit because SetTheme takes them as plain ints and stores the choice
    /// with the user's settings as a MyTheme. Renumbering a member would make a saved choice open a
    /// different theme.
    /// </summary>
    public enum MyTheme
    {
      /// <summary>
      /// Zero is also the value a MyTheme field holds when nothing has been assigned to it.
      /// </summary>
      Melnemex = 0,

      WhiteTheme = 1,
      /// <summary>
      /// BlackTheme is handled by SetTheme but has no entry in GetThemesList, so a list built from
      /// that method never offers it.
      /// </summary>
      BlackTheme = 2,
      LightTheme = 3,
      DarkTheme = 4,

      Classic = 5,
      Pink = 6
    }

    // 1. Create Static Instance
    private static MyThemes _instance;

    // 2. Private Constructor
    private MyThemes()
    {
    }

    // 3. Accessor
    public static MyThemes Instance => _instance ?? (_instance = new MyThemes());

    #region Events

    /// <summary>
    /// Handlers get no arguments, so they must read the new values from the Nav properties or the
    /// application resources, which are already updated when the event fires.
    /// </summary>
    public delegate void UpdateTheme();

    /// <summary>
    /// Raised only at the end of a SetTheme call that got through applying and saving. It is null
    /// when nobody has subscribed, which the null-conditional invoke allows for.
    /// </summary>
    public event UpdateTheme ThemeUpdated;

    #endregion

    /// <summary>
    /// Applies the theme whose number is given; for example, 4 runs SetTheme_Dark. The ResultClass
    /// has Success set only when every step, including saving and the event handlers, finished
    /// without an exception. Otherwise ErrorMessage carries what ErrorHandling.Handle returned for
    /// that exception.
    /// </summary>
    public ResultClass SetTheme(int myTheme)
    {
      var r = new ResultClass();

      try
      {
        // Must run before the switch because the palette methods only write keys into
        // Application.Current.Resources. On the first call it creates the dictionary with the
        // default palette and styles; later calls return at once.
        SetupResources();

        // Each palette method writes its colours and then rebuilds the styles itself, so nothing
        // after the switch has to refresh them.
        switch (myTheme)
        {
          case (int) MyTheme.WhiteTheme:
            SetTheme_White();
            break;

          case (int) MyTheme.BlackTheme:
            SetTheme_Black();
            break;

          case (int) MyTheme.LightTheme:
            SetTheme_Light();
            break;

          case (int) MyTheme.DarkTheme:
            SetTheme_Dark();
            break;

          case (int) MyTheme.Classic:
            SetTheme_Classic();
            break;

          case (int) MyTheme.Pink:
            SetTheme_Pink();
            break;

          case (int) MyTheme.Melnemex:
            SetTheme_Melnemex();
            break;

          // Any number outside the enum, such as 7 or -1, falls back to the Dark palette.
          default:
            SetTheme_Dark();
            break;
        }

        // The casts unbox values from the dictionary. A missing key throws KeyNotFoundException
        // and a value of another type throws InvalidCastException. Either one ends in the catch
        // below, with the palette already written but the choice not saved and no event raised.
        // These copies are snapshots, so later direct edits to the resources are not reflected
        // until the next SetTheme.
        NavBackgroundL1 = (Color) Xamarin.Forms.Application.Current.Resources["navBackgroundL1"];
        NavBackgroundL2 = (Color) Xamarin.Forms.Application.Current.Resources["navBackgroundL2"];
        NavBackgroundL3 = (Color) Xamarin.Forms.Application.Current.Resources["navBackgroundL3"];
        NavBackgroundL3Selected = (Color) Xamarin.Forms.Application.Current.Resources["navBackgroundL3Selected"];
        NavTextL3Selected = (Color) Xamarin.Forms.Application.Current.Resources["navTextL3Selected"];
        NavFontStyleSelected = (FontAttributes) Xamarin.Forms.Application.Current.Resources["navFontStyleSelected"];
        NavTextL1 = (Color) Xamarin.Forms.Application.Current.Resources["navTextL1"];
        NavFontStyleL1 = (FontAttributes) Xamarin.Forms.Application.Current.Resources["navFontStyleL1"];
        NavTextL2 = (Color) Xamarin.Forms.Application.Current.Resources["navTextL2"];
        NavFontStyleL2 = (FontAttributes) Xamarin.Forms.Application.Current.Resources["navFontStyleL2"];
        NavTextL3 = (Color) Xamarin.Forms.Application.Current.Resources["navTextL3"];
        NavFontStyleL3 = (FontAttributes) Xamarin.Forms.Application.Current.Resources["navFontStyleL3"];

        //Save if possible
        if (LocalData.Instance.CurrentLocalUser != null)
        {
          // The choice is persisted only when a local user is signed in. Otherwise the palette
          // still changes for this session, but nothing records it.
          LocalData.Instance.CurrentLocalUser.MyTheme = (MyTheme) myTheme;
          LocalData.Instance.SaveSettings();
        }

        // Raised after saving, so a handler sees the saved choice. An exception thrown by a
        // handler is caught below and makes the result report failure even though the theme has
        // been applied.
        ThemeUpdated?.Invoke();

        r.Success = true;
      }
      catch (System.Exception ex)
      {
        // Exceptions are turned into a message rather than rethrown, so callers must check the
        // result to learn that the theme did not apply fully.
        r.ErrorMessage = ErrorHandling.Handle(ex, "SetTheme");
      }

      return r;
    }

    /// <summary>
    /// Builds a new dictionary on every call, mapping enum number to display name. The keys are the
    /// same numbers SetTheme accepts, and BlackTheme is the one member without an entry.
    /// </summary>
    public System.Collections.Generic.Dictionary<int, string> GetThemesList()
    {
      var list = new System.Collections.Generic.Dictionary<int, string>()
      {
        {(int) MyTheme.Melnemex, "Melnemex"},
        {(int) MyTheme.Classic, "Classic"},
        {(int) MyTheme.WhiteTheme, "White"},
        {(int) MyTheme.LightTheme, "Light"},
        {(int) MyTheme.DarkTheme, "Dark"},
        {(int) MyTheme.Pink, "Pink"}
      };

      return list;
    }

    /// <summary>
    /// These mirror the navigation keys in the resources for code that wants plain values. Only
    /// SetTheme writes them, so until its first call they hold the type defaults. L1 to L3 follow
    /// the navBackgroundL1 to navBackgroundL3 keys they are read from.
    /// </summary>
    public Color NavBackgroundL1 { get; set; }
    public Color NavBackgroundL2 { get; set; }
    public Color NavBackgroundL3 { get; set; }
    public Color NavBackgroundL3Selected { get; set; }
    public Color NavTextL3Selected { get; set; }
    /// <summary>
    /// Font styles for the selected item and each level, copied from the navFontStyle keys.
    /// FontAttributes is a flags enum, so None means plain text and Bold sets the one flag.
    /// </summary>
    public FontAttributes NavFontStyleSelected { get; set; }
    public Color NavTextL1 { get; set; }
    public FontAttributes NavFontStyleL1 { get; set; }
    public Color NavTextL2 { get; set; }
    public FontAttributes NavFontStyleL2 { get; set; }
    public Color NavTextL3 { get; set; }
    public FontAttributes NavFontStyleL3 { get; set; }

    /// <summary>
    /// Creates the application resource dictionary with a full default palette and the default
    /// styles, but only when none exists yet. Keys added here and never written by a palette
    /// method, namely disabledColour, BusyBackColor, BusyForeColour and colorPrimary, keep these
    /// values under every theme.
    /// </summary>
    private void SetupResources()
    {
      // If the application already has a dictionary, nothing is added here. Keys that only this
      // method supplies then exist only if that dictionary already has them, while the palette
      // methods still set their own keys through the indexer.
      if (Xamarin.Forms.Application.Current.Resources != null)
        return;

      var app = Xamarin.Forms.Application.Current;
      // ResourceDictionary.Add throws on a duplicate key, so each key may appear only once in this
      // list.
      var rsc = new ResourceDictionary();

      //Generic
      rsc.Add("disabledColour", Color.FromRgba(0, 0, 0, 0.25));
      rsc.Add("bodyBackground", Color.White);

      rsc.Add("bodyLabelText", Color.Black);

      rsc.Add("barBackground", Color.Silver);
      rsc.Add("barText", Color.Black);

      // FromRgba takes channels from 0 to 1, so this is black at half opacity; the disabledColour
      // entry is the same black at a quarter.
      rsc.Add("BusyBackColor", Color.FromRgba(0, 0, 0, 0.5));
      rsc.Add("BusyForeColour", Color.White);

      rsc.Add("headerBackground", Color.Gray);
      rsc.Add("headerText", Color.Black);
      rsc.Add("headerFontStyle", FontAttributes.Bold);

      rsc.Add("buttonBackground", Color.White);
      rsc.Add("buttonText", Color.Black);
      rsc.Add("buttonBorder", Color.Black);

      //Nav Theme
      rsc.Add("navBackgroundL1", Color.FromHex("666666"));
      // The default navigation colours in this group are the same values the Black and Dark
      // palettes use for their navigation levels.
      rsc.Add("navTextL1", Color.White);
      rsc.Add("navFontStyleL1", FontAttributes.None);

      // colorPrimary is set only here; no palette method changes it.
      rsc.Add("colorPrimary", Color.White);

      rsc.Add("navBackgroundL2", Color.FromHex("999999"));
      rsc.Add("navTextL2", Color.Black);
      rsc.Add("navFontStyleL2", FontAttributes.None);

      rsc.Add("navBackgroundL3", Color.FromHex("EEEEEE"));
      rsc.Add("navTextL3", Color.Black);
      rsc.Add("navFontStyleL3", FontAttributes.None);

      // The selected-item background and statusBackColour start out as the same colour, as they
      // are in the Black and Dark palettes.
      rsc.Add("navBackgroundL3Selected", Color.FromHex("9DBBE0"));
      rsc.Add("navTextL3Selected", Color.Black);
      rsc.Add("navFontStyleSelected", FontAttributes.Bold);

      rsc.Add("statusBackColour", Color.FromHex("9DBBE0"));
      rsc.Add("statusBorderColour", Color.Black);
      rsc.Add("statusTextColour", Color.Black);

      //Validation
      rsc.Add("validationBackground", Color.Maroon);
      // There are three validation pairs, plain, amber and green, each a background with its text
      // colour. Every palette method overwrites all six keys.
      rsc.Add("validationText", Color.White);

      rsc.Add("validationBackground_Amber", Color.FromHex("EF8300"));
      rsc.Add("validationText_Amber", Color.White);

      rsc.Add("validationBackground_Green", Color.FromHex("2F6D00"));
      rsc.Add("validationText_Green", Color.White);

      //Inputs
      rsc.Add("inputTextColor", Color.Black);
      rsc.Add("inputBackColor", Color.White);
      rsc.Add("dropDownBackColor", Color.White);

      //Set the application resourceDictionary
      app.Resources = rsc;

      // Styles are built only after app.Resources is assigned, because SetDefaultStyles reads
      // colours through Application.Current.Resources. Called earlier, it would read the old
      // dictionary. On the first SetTheme the styles are built here from the defaults and then
      // rebuilt by the palette method.
      SetDefaultStyles();
    }

    /// <summary>
    /// Builds each style and stores it under a named key, replacing the previous one. Because it is
    /// keyed, a style affects only controls that refer to that key. Setter values taken from the
    /// resources are copied at build time rather than linked, so this must run after every palette
    /// change. Controls that use the key through DynamicResource get the replaced style, while a
    /// StaticResource reference keeps the old one.
    /// </summary>
    private void SetDefaultStyles()
    {
      // Default types:
      Xamarin.Forms.Application.Current.Resources["defaultLabelStyle"] = new Style(typeof(Label))
      {
        CanCascade = true,
        Setters =
        {
          new Setter
          {
            // Labels wrap and take bodyLabelText as their colour with a transparent background, so
            // the page background shows through behind the text.
            Property = Label.LineBreakModeProperty,
            Value = LineBreakMode.WordWrap
          },
          new Setter
          {
            Property = Label.TextColorProperty,
            Value = Xamarin.Forms.Application.Current.Resources["bodyLabelText"]
          },
          new Setter
          {
            Property = VisualElement.BackgroundColorProperty,
            Value = Color.Transparent
          },
          new Setter
          {
            Property = View.MarginProperty,
            Value = 5
          }
        }
      };

      Xamarin.Forms.Application.Current.Resources["defaultLeftColumnLabelStyle"] = new Style(typeof(Label))
      {
        CanCascade = true,
        Setters =
        {
          new Setter
          {
            // Same setters as defaultLabelStyle. The two are separate keys, so changing one does
            // not change the other.
            Property = Label.LineBreakModeProperty,
            Value = LineBreakMode.WordWrap
          },
          new Setter
          {
            Property = Label.TextColorProperty,
            Value = Xamarin.Forms.Application.Current.Resources["bodyLabelText"]
          },
          new Setter
          {
            Property = VisualElement.BackgroundColorProperty,
            Value = Color.Transparent
          },
          new Setter
          {
            Property = View.MarginProperty,
            Value = 5
          }
        }
      };

      // Buttons take buttonBackground and buttonText from the current palette, while the border is
      // always transparent.
      Xamarin.Forms.Application.Current.Resources["defaultButtonStyle"] = new Style(typeof(Button))
      {
        CanCascade = true,
        Setters =
        {
          new Setter
          {
            Property = Button.BackgroundColorProperty,
            Value = Xamarin.Forms.Application.Current.Resources["buttonBackground"]
          },
          new Setter
          {
            Property = Button.BorderColorProperty,
            Value = Color.Transparent
          },
          new Setter
          {
            Property = Button.TextColorProperty,
            Value = Xamarin.Forms.Application.Current.Resources["buttonText"]
          },
          new Setter
          {
            Property = Button.VerticalOptionsProperty,
            Value = LayoutOptions.Fill
          },
          new Setter
          {
            Property = View.MarginProperty,
            Value = 5
          }
        }
      };

      //Rad Combo box button is effectively a button that looks like an entry but needs setting to "Transparent"'
      Xamarin.Forms.Application.Current.Resources["defaultRadComboboxButtonStyle"] = new Style(typeof(Button))
      {
        CanCascade = true,
        Setters =
        {
          new Setter
          {
            // Background and border are transparent and the text uses inputTextColor, so the
            // button takes on the input look rather than the normal button colours.
            Property = Button.BackgroundColorProperty,
            Value = Color.Transparent
          },
          new Setter
          {
            Property = Button.BorderColorProperty,
            Value = Color.Transparent
          },
          new Setter
          {
            Property = Button.TextColorProperty,
            Value = Xamarin.Forms.Application.Current.Resources["inputTextColor"]
          },
          new Setter
          {
            Property = Button.VerticalOptionsProperty,
            Value = LayoutOptions.Fill
          },
          new Setter
          {
            Property = View.MarginProperty,
            Value = 5
          }
        }
      };


      // ApplyToDerivedTypes lets this style be used on subclasses of Entry as well. Text and
      // background follow the input keys, for example white on black under the Dark palette.
      Xamarin.Forms.Application.Current.Resources["defaultEntryStyle"] = new Style(typeof(Entry))
      {
        ApplyToDerivedTypes = true,
        CanCascade = true,
        Setters =
        {
          new Setter
          {
            Property = Entry.TextColorProperty,
            Value = Xamarin.Forms.Application.Current.Resources["inputTextColor"]
          },
          new Setter
          {
            Property = VisualElement.BackgroundColorProperty,
            Value = Xamarin.Forms.Application.Current.Resources["inputBackColor"]
          },
          new Setter
          {
            Property = View.MarginProperty,
            Value = 5
          }
        }
      };

      // Same setters as defaultRadComboBoxStyle but with RadComboBoxControl as the target type;
      // both need the same edits to keep the two alike.
      Xamarin.Forms.Application.Current.Resources["defaultRadComboBoxControlStyle"] =
        new Style(typeof(RadComboBoxControl))
        {
          ApplyToDerivedTypes = true,
          CanCascade = true,
          Setters =
          {
            new Setter
            {
              Property = RadComboBox.TextColorProperty,
              Value = Xamarin.Forms.Application.Current.Resources["inputTextColor"]
            },
            new Setter
            {
              Property = RadComboBox.PlaceholderColorProperty,
              Value = Xamarin.Forms.Application.Current.Resources["inputTextColor"]
            },
            new Setter
            {
              Property = RadComboBox.BackgroundColorProperty,
              Value = Xamarin.Forms.Application.Current.Resources["inputBackColor"]
            },
            new Setter
            {
              Property = RadComboBox.DropDownBackgroundColorProperty,
              Value = Xamarin.Forms.Application.Current.Resources["inputBackColor"]
            },
            new Setter
            {
              Property = View.MarginProperty,
              Value = 5
            }
          }
        };

      // Text and placeholder share inputTextColor, and both the box and its drop-down use
      // inputBackColor.
      Xamarin.Forms.Application.Current.Resources["defaultRadComboBoxStyle"] = new Style(typeof(RadComboBox))
      {
        ApplyToDerivedTypes = true,
        CanCascade = true,
        Setters =
        {
          new Setter
          {
            Property = RadComboBox.TextColorProperty,
            Value = Xamarin.Forms.Application.Current.Resources["inputTextColor"]
          },
          new Setter
          {
            Property = RadComboBox.PlaceholderColorProperty,
            Value = Xamarin.Forms.Application.Current.Resources["inputTextColor"]
          },
          new Setter
          {
            Property = RadComboBox.BackgroundColorProperty,
            Value = Xamarin.Forms.Application.Current.Resources["inputBackColor"]
          },
          new Setter
          {
            Property = RadComboBox.DropDownBackgroundColorProperty,
            Value = Xamarin.Forms.Application.Current.Resources["inputBackColor"]
          },
          new Setter
          {
            Property = View.MarginProperty,
            Value = 5
          }
        }
      };

      // Pickers follow the same input colours as entries.
      Xamarin.Forms.Application.Current.Resources["defaultPickerStyle"] = new Style(typeof(Picker))
      {
        CanCascade = true,
        Setters =
        {
          new Setter
          {
            Property = Picker.TextColorProperty,
            Value = Xamarin.Forms.Application.Current.Resources["inputTextColor"]
          },
          new Setter
          {
            Property = VisualElement.BackgroundColorProperty,
            Value = Xamarin.Forms.Application.Current.Resources["inputBackColor"]
          },
          new Setter
          {
            Property = View.MarginProperty,
            Value = 5
          }
        }
      };

      // Switches get only the shared margin; no colour is set here.
      Xamarin.Forms.Application.Current.Resources["defaultSwitchStyle"] = new Style(typeof(Switch))
      {
        CanCascade = true,
        Setters =
        {
          new Setter
          {
            Property = View.MarginProperty,
            Value = 5
          }
        }
      };

      // Date pickers follow the input colours, like entries and pickers.
      Xamarin.Forms.Application.Current.Resources["defaultDatePickerStyle"] = new Style(typeof(DatePicker))
      {
        CanCascade = true,
        Setters =
        {
          new Setter
          {
            Property = DatePicker.TextColorProperty,
            Value = Xamarin.Forms.Application.Current.Resources["inputTextColor"]
          },
          new Setter
          {
            Property = VisualElement.BackgroundColorProperty,
            Value = Xamarin.Forms.Application.Current.Resources["inputBackColor"]
          },
          new Setter
          {
            Property = View.MarginProperty,
            Value = 5
          }
        }
      };

      // Check boxes, like switches, get only the margin.
      Xamarin.Forms.Application.Current.Resources["defaultCheckBoxStyle"] = new Style(typeof(CheckBox))
      {
        CanCascade = true,
        Setters =
        {
          new Setter
          {
            Property = View.MarginProperty,
            Value = 5
          }
        }
      };
    }

    /// <summary>
    /// The Light palette has a pale blue body and bars and a blue header, with black text
    /// throughout. It sets every colour key that the styles and SetTheme read, then ends by
    /// rebuilding the styles.
    /// </summary>
    private void SetTheme_Light()
    {
      Xamarin.Forms.Application.Current.Resources["bodyBackground"] = Color.FromHex("E5F1FF");

      Xamarin.Forms.Application.Current.Resources["bodyLabelText"] = Color.Black;

      Xamarin.Forms.Application.Current.Resources["barBackground"] = Color.FromHex("E5F1FF");
      Xamarin.Forms.Application.Current.Resources["barText"] = Color.Black;

      Xamarin.Forms.Application.Current.Resources["headerBackground"] = Color.FromHex("B5DBFF");
      Xamarin.Forms.Application.Current.Resources["headerText"] = Color.Black;
      Xamarin.Forms.Application.Current.Resources["headerFontStyle"] = FontAttributes.Bold;

      Xamarin.Forms.Application.Current.Resources["buttonBackground"] = Color.FromHex("CCD6E2");
      Xamarin.Forms.Application.Current.Resources["buttonText"] = Color.Black;
      Xamarin.Forms.Application.Current.Resources["buttonBorder"] = Color.Black;

      // Level 1 is the strongest blue and level 3 plain white, so the navigation gets lighter with
      // depth; levels 1 and 2 are bold.
      Xamarin.Forms.Application.Current.Resources["navBackgroundL1"] = Color.FromHex("9DBBE0");
      Xamarin.Forms.Application.Current.Resources["navTextL1"] = Color.Black;
      Xamarin.Forms.Application.Current.Resources["navFontStyleL1"] = FontAttributes.Bold;

      Xamarin.Forms.Application.Current.Resources["navBackgroundL2"] = Color.FromHex("D8F2FF");
      Xamarin.Forms.Application.Current.Resources["navTextL2"] = Color.Black;
      Xamarin.Forms.Application.Current.Resources["navFontStyleL2"] = FontAttributes.Bold;

      Xamarin.Forms.Application.Current.Resources["navBackgroundL3"] = Color.FromHex("FFFFFF");
      Xamarin.Forms.Application.Current.Resources["navTextL3"] = Color.Black;
      Xamarin.Forms.Application.Current.Resources["navFontStyleL3"] = FontAttributes.None;

      Xamarin.Forms.Application.Current.Resources["statusBackColour"] = Color.FromHex("72AAFF");
      Xamarin.Forms.Application.Current.Resources["statusBorderColour"] = Color.Black;
      Xamarin.Forms.Application.Current.Resources["statusTextColour"] = Color.Black;

      // Here the selected item is not bold, unlike in the Melnemex palette and the SetupResources
      // default.
      Xamarin.Forms.Application.Current.Resources["navBackgroundL3Selected"] = Color.FromHex("B5D2FF");
      Xamarin.Forms.Application.Current.Resources["navTextL3Selected"] = Color.Black;
      Xamarin.Forms.Application.Current.Resources["navFontStyleSelected"] = FontAttributes.None;

      // The White palette uses these same three validation backgrounds, and Melnemex shares the
      // first two.
      Xamarin.Forms.Application.Current.Resources["validationBackground"] = Color.FromHex("E09994");
      Xamarin.Forms.Application.Current.Resources["validationText"] = Color.Black;

      Xamarin.Forms.Application.Current.Resources["validationBackground_Amber"] = Color.FromHex("E8C486");
      Xamarin.Forms.Application.Current.Resources["validationText_Amber"] = Color.Black;

      Xamarin.Forms.Application.Current.Resources["validationBackground_Green"] = Color.FromHex("99DB9B");
      Xamarin.Forms.Application.Current.Resources["validationText_Green"] = Color.Black;

      Xamarin.Forms.Application.Current.Resources["inputTextColor"] = Color.Black;
      Xamarin.Forms.Application.Current.Resources["inputBackColor"] = Color.White;
      Xamarin.Forms.Application.Current.Resources["dropDownBackColor"] = Color.FromHex("D2D2E2");

      // Must come after the colour writes. The styles copy the colours at build time, so
      // rebuilding earlier would leave them on the previous palette.
      SetDefaultStyles();
    }

    /// <summary>
    /// The Black palette has a black body and bars with white text and a dark grey button. Its
    /// navigation, status and validation colours match the Dark palette, while inputs stay black
    /// text on white.
    /// </summary>
    private void SetTheme_Black()
    {
      Xamarin.Forms.Application.Current.Resources["bodyBackground"] = Color.Black;

      Xamarin.Forms.Application.Current.Resources["bodyLabelText"] = Color.White;

      Xamarin.Forms.Application.Current.Resources["barBackground"] = Color.Black;
      Xamarin.Forms.Application.Current.Resources["barText"] = Color.White;

      Xamarin.Forms.Application.Current.Resources["headerBackground"] = Color.Gray;
      Xamarin.Forms.Application.Current.Resources["headerText"] = Color.White;
      Xamarin.Forms.Application.Current.Resources["headerFontStyle"] = FontAttributes.Bold;

      Xamarin.Forms.Application.Current.Resources["buttonBackground"] = Color.FromHex("303030");
      Xamarin.Forms.Application.Current.Resources["buttonText"] = Color.White;
      Xamarin.Forms.Application.Current.Resources["buttonBorder"] = Color.White;

      #region User Themeing

      // Level 1 text is pure white here; it is the one navigation colour that differs from the
      // Dark palette.
      Xamarin.Forms.Application.Current.Resources["navBackgroundL1"] = Color.FromHex("666666");
      Xamarin.Forms.Application.Current.Resources["navTextL1"] = Color.White;
      Xamarin.Forms.Application.Current.Resources["navFontStyleL1"] = FontAttributes.Bold;

      Xamarin.Forms.Application.Current.Resources["navBackgroundL2"] = Color.FromHex("999999");
      Xamarin.Forms.Application.Current.Resources["navTextL2"] = Color.Black;
      Xamarin.Forms.Application.Current.Resources["navFontStyleL2"] = FontAttributes.Bold;

      Xamarin.Forms.Application.Current.Resources["navBackgroundL3"] = Color.FromHex("EEEEEE");
      Xamarin.Forms.Application.Current.Resources["navTextL3"] = Color.Black;
      Xamarin.Forms.Application.Current.Resources["navFontStyleL3"] = FontAttributes.None;

      Xamarin.Forms.Application.Current.Resources["statusBackColour"] = Color.FromHex("9DBBE0");
      Xamarin.Forms.Application.Current.Resources["statusBorderColour"] = Color.Black;
      Xamarin.Forms.Application.Current.Resources["statusTextColour"] = Color.Black;

      Xamarin.Forms.Application.Current.Resources["navBackgroundL3Selected"] = Color.FromHex("9DBBE0");
      Xamarin.Forms.Application.Current.Resources["navTextL3Selected"] = Color.Black;
      Xamarin.Forms.Application.Current.Resources["navFontStyleSelected"] = FontAttributes.None;

      Xamarin.Forms.Application.Current.Resources["validationBackground"] = Color.Maroon;
      Xamarin.Forms.Application.Current.Resources["validationText"] = Color.White;

      Xamarin.Forms.Application.Current.Resources["validationBackground_Amber"] = Color.FromHex("EF8300");
      Xamarin.Forms.Application.Current.Resources["validationText_Amber"] = Color.White;

      Xamarin.Forms.Application.Current.Resources["validationBackground_Green"] = Color.FromHex("2F6D00");
      Xamarin.Forms.Application.Current.Resources["validationText_Green"] = Color.White;

      // Inputs keep black on white here, whereas the Dark palette swaps them.
      Xamarin.Forms.Application.Current.Resources["inputTextColor"] = Color.Black;
      Xamarin.Forms.Application.Current.Resources["inputBackColor"] = Color.White;
      Xamarin.Forms.Application.Current.Resources["dropDownBackColor"] = Color.FromHex("D2D2E2");

      #endregion

      // Rebuilds the styles so buttons and labels pick up the white text set above.
      SetDefaultStyles();
    }

    /// <summary>
    /// The Dark palette is also used for any unknown number. It has a 303030 grey body with light
    /// grey text, and it is the only palette whose inputs are white text on black.
    /// </summary>
    private void SetTheme_Dark()
    {
      Xamarin.Forms.Application.Current.Resources["bodyBackground"] = Color.FromHex("303030");

      Xamarin.Forms.Application.Current.Resources["bodyLabelText"] = Color.FromHex("BEBEBE");

      Xamarin.Forms.Application.Current.Resources["barBackground"] = Color.FromHex("303030");
      Xamarin.Forms.Application.Current.Resources["barText"] = Color.FromHex("BEBEBE");

      Xamarin.Forms.Application.Current.Resources["headerBackground"] = Color.FromHex("4B4B4B");
      Xamarin.Forms.Application.Current.Resources["headerText"] = Color.FromHex("D2D2D2");
      Xamarin.Forms.Application.Current.Resources["headerFontStyle"] = FontAttributes.Bold;

      Xamarin.Forms.Application.Current.Resources["buttonBackground"] = Color.FromHex("4B4B4B");
      Xamarin.Forms.Application.Current.Resources["buttonText"] = Color.FromHex("BEBEBE");
      Xamarin.Forms.Application.Current.Resources["buttonBorder"] = Color.Black;

      #region User Themeing

      Xamarin.Forms.Application.Current.Resources["navBackgroundL1"] = Color.FromHex("666666");
      Xamarin.Forms.Application.Current.Resources["navTextL1"] = Color.FromHex("D2D2D2");
      Xamarin.Forms.Application.Current.Resources["navFontStyleL1"] = FontAttributes.Bold;

      Xamarin.Forms.Application.Current.Resources["navBackgroundL2"] = Color.FromHex("999999");
      Xamarin.Forms.Application.Current.Resources["navTextL2"] = Color.Black;
      Xamarin.Forms.Application.Current.Resources["navFontStyleL2"] = FontAttributes.Bold;

      Xamarin.Forms.Application.Current.Resources["navBackgroundL3"] = Color.FromHex("EEEEEE");
      Xamarin.Forms.Application.Current.Resources["navTextL3"] = Color.Black;
      Xamarin.Forms.Application.Current.Resources["navFontStyleL3"] = FontAttributes.None;

      Xamarin.Forms.Application.Current.Resources["statusBackColour"] = Color.FromHex("9DBBE0");
      Xamarin.Forms.Application.Current.Resources["statusBorderColour"] = Color.Black;
      Xamarin.Forms.Application.Current.Resources["statusTextColour"] = Color.Black;

      Xamarin.Forms.Application.Current.Resources["navBackgroundL3Selected"] = Color.FromHex("9DBBE0");
      Xamarin.Forms.Application.Current.Resources["navTextL3Selected"] = Color.Black;
      Xamarin.Forms.Application.Current.Resources["navFontStyleSelected"] = FontAttributes.None;

      Xamarin.Forms.Application.Current.Resources["validationBackground"] = Color.Maroon;
      Xamarin.Forms.Application.Current.Resources["validationText"] = Color.White;

      Xamarin.Forms.Application.Current.Resources["validationBackground_Amber"] = Color.FromHex("EF8300");
      Xamarin.Forms.Application.Current.Resources["validationText_Amber"] = Color.White;

      Xamarin.Forms.Application.Current.Resources["validationBackground_Green"] = Color.FromHex("2F6D00");
      Xamarin.Forms.Application.Current.Resources["validationText_Green"] = Color.White;

      // Entries, pickers, date pickers and combo boxes all read these two keys through
      // SetDefaultStyles, so these lines switch them all to white text on a black box.
      Xamarin.Forms.Application.Current.Resources["inputTextColor"] = Color.White;
      Xamarin.Forms.Application.Current.Resources["inputBackColor"] = Color.Black;
      Xamarin.Forms.Application.Current.Resources["dropDownBackColor"] = Color.FromHex("060657");

      #endregion

      // Without this rebuild, the input styles would still carry the previous palette's colours.
      SetDefaultStyles();
    }

    /// <summary>
    /// The White palette has a white body and bars, light grey headers and buttons, and black text
    /// throughout. The status bar and the selected item share one colour.
    /// </summary>
    private void SetTheme_White()
    {
      Xamarin.Forms.Application.Current.Resources["bodyBackground"] = Color.White;

      Xamarin.Forms.Application.Current.Resources["bodyLabelText"] = Color.Black;

      Xamarin.Forms.Application.Current.Resources["barBackground"] = Color.White;
      Xamarin.Forms.Application.Current.Resources["barText"] = Color.Black;

      Xamarin.Forms.Application.Current.Resources["headerBackground"] = Color.LightGray;
      Xamarin.Forms.Application.Current.Resources["headerText"] = Color.Black;
      Xamarin.Forms.Application.Current.Resources["headerFontStyle"] = FontAttributes.Bold;

      Xamarin.Forms.Application.Current.Resources["buttonBackground"] = Color.LightGray;
      Xamarin.Forms.Application.Current.Resources["buttonText"] = Color.Black;
      Xamarin.Forms.Application.Current.Resources["buttonBorder"] = Color.LightGray;

      #region User Themeing

      // The navigation goes from Gray to LightGray to White across the three levels.
      Xamarin.Forms.Application.Current.Resources["navBackgroundL1"] = Color.Gray;
      Xamarin.Forms.Application.Current.Resources["navTextL1"] = Color.Black;
      Xamarin.Forms.Application.Current.Resources["navFontStyleL1"] = FontAttributes.Bold;

      Xamarin.Forms.Application.Current.Resources["navBackgroundL2"] = Color.LightGray;
      Xamarin.Forms.Application.Current.Resources["navTextL2"] = Color.Black;
      Xamarin.Forms.Application.Current.Resources["navFontStyleL2"] = FontAttributes.Bold;

      Xamarin.Forms.Application.Current.Resources["navBackgroundL3"] = Color.White;
      Xamarin.Forms.Application.Current.Resources["navTextL3"] = Color.Black;
      Xamarin.Forms.Application.Current.Resources["navFontStyleL3"] = FontAttributes.None;

      Xamarin.Forms.Application.Current.Resources["statusBackColour"] = Color.FromHex("A9CCD8");
      Xamarin.Forms.Application.Current.Resources["statusBorderColour"] = Color.Black;
      Xamarin.Forms.Application.Current.Resources["statusTextColour"] = Color.Black;

      Xamarin.Forms.Application.Current.Resources["navBackgroundL3Selected"] = Color.FromHex("A9CCD8");
      Xamarin.Forms.Application.Current.Resources["navTextL3Selected"] = Color.Black;
      Xamarin.Forms.Application.Current.Resources["navFontStyleSelected"] = FontAttributes.None;

      Xamarin.Forms.Application.Current.Resources["validationBackground"] = Color.FromHex("E09994");
      Xamarin.Forms.Application.Current.Resources["validationText"] = Color.Black;

      Xamarin.Forms.Application.Current.Resources["validationBackground_Amber"] = Color.FromHex("E8C486");
      Xamarin.Forms.Application.Current.Resources["validationText_Amber"] = Color.Black;

      Xamarin.Forms.Application.Current.Resources["validationBackground_Green"] = Color.FromHex("99DB9B");
      Xamarin.Forms.Application.Current.Resources["validationText_Green"] = Color.Black;

      Xamarin.Forms.Application.Current.Resources["inputTextColor"] = Color.Black;
      Xamarin.Forms.Application.Current.Resources["inputBackColor"] = Color.White;
      Xamarin.Forms.Application.Current.Resources["dropDownBackColor"] = Color.FromHex("D2D2E2");

      #endregion

      // Rebuilds the styles from the colours written above.
      SetDefaultStyles();
    }

    /// <summary>
    /// The Classic palette has a grey body with white label text, green bars and buttons, and an
    /// orange header colour that level 2 of the navigation reuses.
    /// </summary>
    private void SetTheme_Classic()
    {
      //Backgrounds
      Xamarin.Forms.Application.Current.Resources["bodyBackground"] = Color.FromHex("707176");

      Xamarin.Forms.Application.Current.Resources["bodyLabelText"] = Color.White;

      Xamarin.Forms.Application.Current.Resources["barBackground"] = Color.FromHex("7EA205");
      Xamarin.Forms.Application.Current.Resources["barText"] = Color.Black;

      Xamarin.Forms.Application.Current.Resources["headerBackground"] = Color.FromHex("FE9100");
      Xamarin.Forms.Application.Current.Resources["headerText"] = Color.Black;
      Xamarin.Forms.Application.Current.Resources["headerFontStyle"] = FontAttributes.Bold;

      Xamarin.Forms.Application.Current.Resources["buttonBackground"] = Color.FromHex("7EA205");
      Xamarin.Forms.Application.Current.Resources["buttonText"] = Color.Black;
      Xamarin.Forms.Application.Current.Resources["buttonBorder"] = Color.FromHex("7EA205");

      #region User Themeing

      // Level 1 navigation uses the same dark green as the green validation background in this
      // palette.
      Xamarin.Forms.Application.Current.Resources["navBackgroundL1"] = Color.FromHex("2F6D00");
      Xamarin.Forms.Application.Current.Resources["navTextL1"] = Color.Black;
      Xamarin.Forms.Application.Current.Resources["navFontStyleL1"] = FontAttributes.Bold;

      Xamarin.Forms.Application.Current.Resources["navBackgroundL2"] = Color.FromHex("FE9100");
      Xamarin.Forms.Application.Current.Resources["navTextL2"] = Color.Black;
      Xamarin.Forms.Application.Current.Resources["navFontStyleL2"] = FontAttributes.Bold;

      Xamarin.Forms.Application.Current.Resources["navBackgroundL3"] = Color.FromHex("8F9094");
      Xamarin.Forms.Application.Current.Resources["navTextL3"] = Color.Black;
      Xamarin.Forms.Application.Current.Resources["navFontStyleL3"] = FontAttributes.None;

      Xamarin.Forms.Application.Current.Resources["statusBackColour"] = Color.FromHex("91B411");
      Xamarin.Forms.Application.Current.Resources["statusBorderColour"] = Color.Black;
      Xamarin.Forms.Application.Current.Resources["statusTextColour"] = Color.Black;

      Xamarin.Forms.Application.Current.Resources["navBackgroundL3Selected"] = Color.FromHex("7EA205");
      Xamarin.Forms.Application.Current.Resources["navTextL3Selected"] = Color.Black;
      Xamarin.Forms.Application.Current.Resources["navFontStyleSelected"] = FontAttributes.None;

      // The validation colours here are the same as the SetupResources defaults and the Black and
      // Dark palettes.
      Xamarin.Forms.Application.Current.Resources["validationBackground"] = Color.Maroon;
      Xamarin.Forms.Application.Current.Resources["validationText"] = Color.White;

      Xamarin.Forms.Application.Current.Resources["validationBackground_Amber"] = Color.FromHex("EF8300");
      Xamarin.Forms.Application.Current.Resources["validationText_Amber"] = Color.White;

      Xamarin.Forms.Application.Current.Resources["validationBackground_Green"] = Color.FromHex("2F6D00");
      Xamarin.Forms.Application.Current.Resources["validationText_Green"] = Color.White;

      Xamarin.Forms.Application.Current.Resources["inputTextColor"] = Color.Black;
      Xamarin.Forms.Application.Current.Resources["inputBackColor"] = Color.White;
      Xamarin.Forms.Application.Current.Resources["dropDownBackColor"] = Color.FromHex("D2D2E2");

      #endregion

      SetDefaultStyles();
    }

    /// <summary>
    /// The Pink palette has a pale pink body, purple bars and headers with white text, and pink
    /// buttons and navigation levels with black text.
    /// </summary>
    private void SetTheme_Pink()
    {
      Xamarin.Forms.Application.Current.Resources["bodyBackground"] = Color.FromHex("FFE5F3");

      Xamarin.Forms.Application.Current.Resources["bodyLabelText"] = Color.Black;

      Xamarin.Forms.Application.Current.Resources["barBackground"] = Color.FromHex("744475");
      Xamarin.Forms.Application.Current.Resources["barText"] = Color.White;

      Xamarin.Forms.Application.Current.Resources["headerBackground"] = Color.FromHex("906BA0");
      Xamarin.Forms.Application.Current.Resources["headerText"] = Color.White;
      Xamarin.Forms.Application.Current.Resources["headerFontStyle"] = FontAttributes.Bold;

      Xamarin.Forms.Application.Current.Resources["buttonBackground"] = Color.FromHex("F3B5FF");
      Xamarin.Forms.Application.Current.Resources["buttonText"] = Color.Black;
      Xamarin.Forms.Application.Current.Resources["buttonBorder"] = Color.FromHex("744475");

      #region User Themeing

      Xamarin.Forms.Application.Current.Resources["navBackgroundL1"] = Color.FromHex("FFA3FD");
      Xamarin.Forms.Application.Current.Resources["navTextL1"] = Color.Black;
      Xamarin.Forms.Application.Current.Resources["navFontStyleL1"] = FontAttributes.Bold;

      Xamarin.Forms.Application.Current.Resources["navBackgroundL2"] = Color.FromHex("F3B5FF");
      Xamarin.Forms.Application.Current.Resources["navTextL2"] = Color.Black;
      Xamarin.Forms.Application.Current.Resources["navFontStyleL2"] = FontAttributes.Bold;

      Xamarin.Forms.Application.Current.Resources["navBackgroundL3"] = Color.FromHex("F4D3FF");
      Xamarin.Forms.Application.Current.Resources["navTextL3"] = Color.Black;
      Xamarin.Forms.Application.Current.Resources["navFontStyleL3"] = FontAttributes.None;

      Xamarin.Forms.Application.Current.Resources["statusBackColour"] = Color.FromHex("BB99CC");
      Xamarin.Forms.Application.Current.Resources["statusBorderColour"] = Color.Black;
      Xamarin.Forms.Application.Current.Resources["statusTextColour"] = Color.Black;

      Xamarin.Forms.Application.Current.Resources["navBackgroundL3Selected"] = Color.FromHex("BB99CC");
      Xamarin.Forms.Application.Current.Resources["navTextL3Selected"] = Color.Black;
      Xamarin.Forms.Application.Current.Resources["navFontStyleSelected"] = FontAttributes.None;

      // Unlike the Light, White and Melnemex palettes, this one keeps the validation text white on
      // its muted backgrounds.
      Xamarin.Forms.Application.Current.Resources["validationBackground"] = Color.FromHex("BF708A");
      Xamarin.Forms.Application.Current.Resources["validationText"] = Color.White;

      Xamarin.Forms.Application.Current.Resources["validationBackground_Amber"] = Color.FromHex("C19078");
      Xamarin.Forms.Application.Current.Resources["validationText_Amber"] = Color.White;

      Xamarin.Forms.Application.Current.Resources["validationBackground_Green"] = Color.FromHex("9BC4A2");
      Xamarin.Forms.Application.Current.Resources["validationText_Green"] = Color.White;

      Xamarin.Forms.Application.Current.Resources["inputTextColor"] = Color.Black;
      Xamarin.Forms.Application.Current.Resources["inputBackColor"] = Color.White;
      Xamarin.Forms.Application.Current.Resources["dropDownBackColor"] = Color.FromHex("D2D2E2");

      #endregion

      SetDefaultStyles();
    }

    /// <summary>
    /// The Melnemex palette, number 0, has a white body. It uses the teal 006681 for bar text,
    /// headers, buttons, the status bar and the selected item, and it gives inputs grey backgrounds
    /// instead of white.
    /// </summary>
    private void SetTheme_Melnemex()
    {
      Xamarin.Forms.Application.Current.Resources["bodyBackground"] = Color.White;

      Xamarin.Forms.Application.Current.Resources["bodyLabelText"] = Color.Black;

      Xamarin.Forms.Application.Current.Resources["barBackground"] = Color.White;
      Xamarin.Forms.Application.Current.Resources["barText"] = Color.FromHex("006681");

      Xamarin.Forms.Application.Current.Resources["headerBackground"] = Color.FromHex("006681");
      Xamarin.Forms.Application.Current.Resources["headerText"] = Color.White;
      Xamarin.Forms.Application.Current.Resources["headerFontStyle"] = FontAttributes.Bold;

      Xamarin.Forms.Application.Current.Resources["buttonBackground"] = Color.FromHex("006681");
      Xamarin.Forms.Application.Current.Resources["buttonText"] = Color.White;
      Xamarin.Forms.Application.Current.Resources["buttonBorder"] = Color.White;

      #region User Themeing

      Xamarin.Forms.Application.Current.Resources["navBackgroundL1"] = Color.FromHex("555655");
      Xamarin.Forms.Application.Current.Resources["navTextL1"] = Color.White;
      Xamarin.Forms.Application.Current.Resources["navFontStyleL1"] = FontAttributes.Bold;

      Xamarin.Forms.Application.Current.Resources["navBackgroundL2"] = Color.FromHex("6A929F");
      Xamarin.Forms.Application.Current.Resources["navTextL2"] = Color.White;
      Xamarin.Forms.Application.Current.Resources["navFontStyleL2"] = FontAttributes.Bold;

      Xamarin.Forms.Application.Current.Resources["navBackgroundL3"] = Color.FromHex("E4EAED");
      Xamarin.Forms.Application.Current.Resources["navTextL3"] = Color.Black;
      Xamarin.Forms.Application.Current.Resources["navFontStyleL3"] = FontAttributes.None;

      Xamarin.Forms.Application.Current.Resources["statusBackColour"] = Color.FromHex("006681");
      Xamarin.Forms.Application.Current.Resources["statusBorderColour"] = Color.Black;
      Xamarin.Forms.Application.Current.Resources["statusTextColour"] = Color.White;

      // This is the only palette whose selected item has white, bold text, on the same teal as the
      // status bar.
      Xamarin.Forms.Application.Current.Resources["navBackgroundL3Selected"] = Color.FromHex("006681");
      Xamarin.Forms.Application.Current.Resources["navTextL3Selected"] = Color.White;
      Xamarin.Forms.Application.Current.Resources["navFontStyleSelected"] = FontAttributes.Bold;

      Xamarin.Forms.Application.Current.Resources["validationBackground"] = Color.FromHex("E09994");
      Xamarin.Forms.Application.Current.Resources["validationText"] = Color.Black;

      Xamarin.Forms.Application.Current.Resources["validationBackground_Amber"] = Color.FromHex("E8C486");
      Xamarin.Forms.Application.Current.Resources["validationText_Amber"] = Color.Black;

      Xamarin.Forms.Application.Current.Resources["validationBackground_Green"] = Color.FromHex("A2D8BD");
      Xamarin.Forms.Application.Current.Resources["validationText_Green"] = Color.Black;

      // inputBackColor is a mid grey here rather than white, so entries, pickers and combo boxes
      // sit on grey.
      Xamarin.Forms.Application.Current.Resources["inputTextColor"] = Color.Black;
      Xamarin.Forms.Application.Current.Resources["inputBackColor"] = Color.FromHex("D2D2D2");
      Xamarin.Forms.Application.Current.Resources["dropDownBackColor"] = Color.FromHex("B2B2B2");

      #endregion

      // Rebuilds the styles so the teal buttons and grey inputs take effect.
      SetDefaultStyles();
    }
  }
}
