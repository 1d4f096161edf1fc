var THREE = { REVISION: 'sample' }; THREE.ShaderChunk = { meshbasic_vert: '#include <common> #include <fog_vertex>' };
