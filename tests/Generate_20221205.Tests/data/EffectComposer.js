THREE.EffectComposer = function () { };
