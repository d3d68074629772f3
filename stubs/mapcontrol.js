// Stand-in for the Bing Maps AJAX control 6.x script (mapcontrol.ashx), which can't be reached here.
// It holds only the members that BingMaps.js calls and writes into the map container, as plain text,
// what each call asks for.
var VEMapStyle = { Road: "Road", Shaded: "Shaded", Aerial: "Aerial", Hybrid: "Hybrid", Oblique: "Oblique", Birdseye: "Birdseye", BirdseyeHybrid: "BirdseyeHybrid" };
var VEMapMode = { Mode2D: "Mode2D", Mode3D: "Mode3D" };
var VEDistanceUnit = { Kilometers: "Kilometers", Miles: "Miles" };
var VEShapeType = { Pushpin: "Pushpin" };

function VELatLong(latitude, longitude) {
    this.Latitude = latitude;
    this.Longitude = longitude;
}

function VEMap(mapContainer) {
    this.container = document.getElementById(mapContainer);
}

VEMap.prototype.draw = function (text) {
    var line = document.createElement("div");
    line.textContent = text;
    this.container.appendChild(line);
};

VEMap.prototype.LoadMap = function (center, zoom, style, fixed, mode) {
    this.draw("Centre " + center.Latitude + ", " + center.Longitude + "; zoom " + zoom + "; style " + style + "; mode " + mode);
};

VEMap.prototype.SetScaleBarDistanceUnit = function (unit) {
    this.draw("Scale bar in " + unit);
};

VEMap.prototype.AddShape = function (shape) {
    this.draw(shape.type + " at " + shape.point.Latitude + ", " + shape.point.Longitude + ": " + shape.title + " - " + shape.description);
};

function VEShape(type, point) {
    this.type = type;
    this.point = point;
}

VEShape.prototype.SetTitle = function (title) {
    this.title = title;
};

VEShape.prototype.SetDescription = function (description) {
    this.description = description;
};
