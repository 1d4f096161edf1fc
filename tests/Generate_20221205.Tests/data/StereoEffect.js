THREE.StereoEffect = function () { };
