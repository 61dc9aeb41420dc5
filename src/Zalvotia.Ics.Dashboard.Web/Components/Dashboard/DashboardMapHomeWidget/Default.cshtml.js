window.addEventListener('load', function () {
    document.querySelectorAll('.map-container').forEach(function (container) {
        var center = [parseFloat(container.dataset.lng), parseFloat(container.dataset.lat)];
        var map = new AMap.Map(container, { zoom: parseInt(container.dataset.zoom, 10), center: center });
        map.add(new AMap.Marker({ position: center, title: container.dataset.title }));
    });
});
