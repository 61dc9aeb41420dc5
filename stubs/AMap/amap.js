// Stand-in for the AMap JavaScript API (a map service and renderer, not rebuilt): only what the map
// widget calls. It writes the centre, the zoom and each marker's title as plain text in the container.
var AMap = {
    Map: function (container, options) {
        container.textContent = 'centre ' + options.center.join(', ') + ', zoom ' + options.zoom;
        this.add = function (marker) {
            container.appendChild(document.createElement('div')).textContent =
                'marker ' + marker.title + ' at ' + marker.position.join(', ');
        };
    },
    Marker: function (options) {
        this.position = options.position;
        this.title = options.title;
    }
};
