THREE.CopyShader = function () { };
