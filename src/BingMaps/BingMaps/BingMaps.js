/// <summary>
/// Draws the map that BingMaps.InjectJavaScriptBingMaps asks for, through the Bing Maps AJAX control 6.x.
/// </summary>
function getBingMaps(mapContainer, latitude, longitude, zoom, pushPin, pushPinTitle, pushPinDescription,
                     mapStyle, mapMode, distanceUnit, mapWidth, mapHeight) {
    var container = document.getElementById(mapContainer);
    container.style.width = mapWidth;
    container.style.height = mapHeight;

    var center = new VELatLong(latitude, longitude);
    var map = new VEMap(mapContainer);
    map.LoadMap(center, zoom, VEMapStyle[mapStyle], false, VEMapMode[mapMode]);
    map.SetScaleBarDistanceUnit(VEDistanceUnit[distanceUnit]);

    if (pushPin) {
        var shape = new VEShape(VEShapeType.Pushpin, center);
        shape.SetTitle(pushPinTitle);
        shape.SetDescription(pushPinDescription);
        map.AddShape(shape);
    }
}
