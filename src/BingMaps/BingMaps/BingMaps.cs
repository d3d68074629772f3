using System;
using System.Web;
using System.Web.UI;
using System.Globalization;
using System.Text;

namespace BingMaps.BingMaps
{
    /// <summary>
    /// This example provides the code for Bing Maps
    /// </summary>
    public class BingMaps : UserControl
    {
        /// <summary>
        /// The zoom level
        /// </summary>
        private int _zoom;

        /// <summary>
        /// The map container
        /// </summary>
        private string _mapContainer;

        /// <summary>
        /// The map mode
        /// </summary>
        private MapMode _mapMode;

        /// <summary>
        /// The map style
        /// </summary>
        private MapStyle _mapStyle;

        /// <summary>
        /// The distance unit
        /// </summary>
        private DistanceUnit _distanceUnit;

        /// <summary>
        /// The latitude
        /// </summary>
        private decimal _latitude;

        /// <summary>
        /// The longitude
        /// </summary>
        private decimal _longitude;

        /// <summary>
        /// The push pin
        /// </summary>
        private bool _pushPin;
        
        /// <summary>
        /// The push pin title
        /// </summary>
        private string _pushPinTitle;
        
        /// <summary>
        /// The push pin description
        /// </summary>
        private string _pushPinDescription;

        /// <summary>
        /// The map width
        /// </summary>
        private string _mapWidth;

        /// <summary>
        /// The map height
        /// </summary>
        private string _mapHeight;

        /// <summary>
        /// Initializes a new instance of the <see cref="BingMaps"/> class.
        /// </summary>
        public BingMaps()
        {
        }

        /// <summary>
        /// Gets or sets the zoom.
        /// </summary>
        /// <value>The zoom.</value>
        public int zoom
        {
            get { return _zoom; }
            set { _zoom = value; }
        }

        /// <summary>
        /// Gets or sets the map container.
        /// </summary>
        /// <value>The map container.</value>
        public string mapContainer
        {
            get { return _mapContainer; }
            set { _mapContainer = value; }
        }

        /// <summary>
        /// Gets or sets the map mode.
        /// </summary>
        /// <value>The map mode.</value>
        public MapMode mapMode
        {
            get { return _mapMode; }
            set { _mapMode = value; }
        }

        /// <summary>
        /// Gets or sets the map style.
        /// </summary>
        /// <value>The map style.</value>
        public MapStyle mapStyle
        {
            get { return _mapStyle; }
            set { _mapStyle = value; }
        }

        /// <summary>
        /// Gets or sets the distance unit.
        /// </summary>
        /// <value>The distance unit.</value>
        public DistanceUnit distanceUnit
        {
            get { return _distanceUnit; }
            set { _distanceUnit = value; }
        }

        /// <summary>
        /// Gets or sets the latitude.
        /// </summary>
        /// <value>The latitude.</value>
        public decimal latitude
        {
            get { return _latitude; }
            set { _latitude = value; }
        }

        /// <summary>
        /// Gets or sets the longitude.
        /// </summary>
        /// <value>The longitude.</value>
        public decimal longitude
        {
            get { return _longitude; }
            set { _longitude = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [push pin].
        /// </summary>
        /// <value><c>true</c> if [push pin]; otherwise, <c>false</c>.</value>
        public bool pushPin
        {
            get { return _pushPin; }
            set { _pushPin = value; }
        }
        
        /// <summary>
        /// Gets or sets the push pin title.
        /// </summary>
        /// <value>The push pin title.</value>
        public string pushPinTitle
        {
            get { return _pushPinTitle; }
            set { _pushPinTitle = value; }
        }

        /// <summary>
        /// Gets or sets the push pin description.
        /// </summary>
        /// <value>The push pin description.</value>
        public string pushPinDescription
        {
            get { return _pushPinDescription; }
            set { _pushPinDescription = value; }
        }

        /// <summary>
        /// Gets or sets the width of the map.
        /// </summary>
        /// <value>The width of the map.</value>
        public string MapWidth
        {
            get { return _mapWidth; }
            set { _mapWidth = value; }
        }

        /// <summary>
        /// Gets or sets the height of the map.
        /// </summary>
        /// <value>The height of the map.</value>
        public string MapHeight
        {
            get { return _mapHeight; }
            set { _mapHeight = value; }
        }

        /// <summary>
        /// Pages the load.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on every request, postbacks included, so the startup script is registered each
            // time the page is rendered.
            InjectJavaScriptBingMaps();
        }

        /// <summary>
        /// Injects the java script bing maps.
        /// </summary>
        public void InjectJavaScriptBingMaps()
        {
            // Builds one call to the client-side getBingMaps function. Arguments are positional,
            // so their order here must match that function's parameter list.
            StringBuilder s = new StringBuilder();
            s.Append("getBingMaps(");
            // The container id is always the literal 'myMap'; the mapContainer property is not
            // passed.
            s.Append("'myMap',");
            // Invariant culture keeps the decimal point as '.', so 51.5 stays "51.5" and never
            // becomes "51,5", which would split into two JavaScript arguments.
            s.Append(latitude.ToString(CultureInfo.InvariantCulture.NumberFormat) + ",");
            s.Append(longitude.ToString(CultureInfo.InvariantCulture.NumberFormat) + ",");
            // An int prints as digits with no separators, so it needs no culture handling.
            s.Append(zoom + ",");
            // bool.ToString gives "True" or "False"; lowering it yields the JavaScript literals
            // true and false.
            s.Append(pushPin.ToString().ToLower() + ",");
            // Encoding escapes quotes and backslashes so the text stays inside its single-quoted
            // literal. A null title encodes to an empty string.
            s.Append("'" + HttpUtility.JavaScriptStringEncode(pushPinTitle) + "',");
            s.Append("'" + HttpUtility.JavaScriptStringEncode(pushPinDescription) + "',");
            // Enum names are passed as text, so renaming a member changes the value the script
            // receives.
            s.Append("'" + mapStyle.ToString() + "',");
            s.Append("'" + mapMode.ToString() + "',");
            s.Append("'" + distanceUnit.ToString() + "',");
            // Width and height go in as raw strings, for example '600px'.
            s.Append("'" + MapWidth + "',");
            s.Append("'" + MapHeight + "'");
            s.Append(");");
            // The same type and key are used on every call, so only one map script registers per
            // page. The final true makes ASP.NET add the script tags.
            Page.ClientScript.RegisterStartupScript(this.GetType(), "Javascript", s.ToString(), true);
        }

        /// <summary>
        /// Map Style
        /// </summary>
        public enum MapStyle
        {
            /// <summary>
            /// Member names reach the client as strings, so the client must recognise each name.
            /// </summary>
            Road,
            Shaded,
            Aerial,
            Hybrid,
            Oblique,
            Birdseye,
            BirdseyeHybrid
        }

        /// <summary>
        /// Map Mode
        /// </summary>
        public enum MapMode
        {
            /// <summary>
            /// Sent as "Mode2D" or "Mode3D".
            /// </summary>
            Mode2D,
            Mode3D
        }

        /// <summary>
        /// Measure Unit
        /// </summary>
        public enum DistanceUnit
        {
            /// <summary>
            /// Sent as "Kilometers" or "Miles".
            /// </summary>
            Kilometers,
            Miles
        }

    }
}
