THREE.OutlinePass = function () { }; THREE.OutlinePass.prototype.shader = '#include <packing> #include <common>';
