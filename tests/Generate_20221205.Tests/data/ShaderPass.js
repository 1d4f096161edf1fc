THREE.ShaderPass = function () { };
