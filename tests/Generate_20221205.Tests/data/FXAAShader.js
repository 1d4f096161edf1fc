THREE.FXAAShader = function () { };
