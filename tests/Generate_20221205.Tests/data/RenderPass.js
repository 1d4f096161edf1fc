THREE.RenderPass = function () { };
