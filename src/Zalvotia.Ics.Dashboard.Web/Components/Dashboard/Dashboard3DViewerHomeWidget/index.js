// Reads a setting given as strict JSON or as a JavaScript literal with unquoted keys (defaultView's default).
function parseViewerSetting(text) {
    return JSON.parse(text.replace(/([{,]\s*)([A-Za-z_$][\w$]*)\s*:/g, '$1"$2":'));
}

window.addEventListener('load', function () {
    document.querySelectorAll('.viewer3d-container').forEach(async function (container) {
        const THREE = await import('three');
        const { GLTFLoader } = await import('three/addons/loaders/GLTFLoader.js');
        const { OrbitControls } = await import('three/addons/controls/OrbitControls.js');
        const settings = container.dataset;
        const [position, target] = parseViewerSetting(settings.defaultView);

        const renderer = new THREE.WebGLRenderer({ antialias: true, alpha: true });
        renderer.setPixelRatio(window.devicePixelRatio);
        renderer.setSize(container.clientWidth, container.clientHeight);
        container.appendChild(renderer.domElement);
        const scene = new THREE.Scene();
        const camera = new THREE.PerspectiveCamera(45, container.clientWidth / container.clientHeight, 0.1, 1000);
        camera.position.set(position.x, position.y, position.z);

        const controls = new OrbitControls(camera, renderer.domElement);
        controls.target.set(target.x, target.y, target.z);
        Object.assign(controls, parseViewerSetting(settings.controlsOptions));
        controls.update();

        scene.add(new THREE.AmbientLight(0xffffff, parseFloat(settings.ambientLight)));
        const directionalLight = new THREE.DirectionalLight(0xffffff, parseFloat(settings.directionalLight));
        directionalLight.position.set(10, 20, 10);
        const fillLight = new THREE.DirectionalLight(0xffffff, parseFloat(settings.fillLight));
        fillLight.position.set(-10, 10, -10);
        scene.add(directionalLight, fillLight);

        if (settings.isDev.toLowerCase() === 'true') {
            scene.add(new THREE.AxesHelper(10));
            // The camera's position and target, to copy into defaultView.
            controls.addEventListener('change', function () {
                console.log(JSON.stringify([camera.position, controls.target]));
            });
        }

        // The water surface: its texture moves by x and y every t milliseconds, with r as its opacity.
        const water = parseViewerSetting(settings.shuiMianOptions);
        new GLTFLoader().load(settings.glbModelUrl, function (gltf) {
            gltf.scene.scale.setScalar(parseFloat(settings.scale));
            scene.add(gltf.scene);
            const mesh = gltf.scene.getObjectByName(water.name);
            const texture = mesh?.material?.map;
            if (texture) {
                texture.wrapS = texture.wrapT = THREE.RepeatWrapping;
                texture.needsUpdate = true;
                mesh.material.transparent = true;
                mesh.material.opacity = water.r;
                setInterval(function () {
                    texture.offset.x += water.x;
                    texture.offset.y += water.y;
                }, water.t);
            }
        });

        renderer.setAnimationLoop(function () {
            controls.update();
            renderer.render(scene, camera);
        });
    });
});
