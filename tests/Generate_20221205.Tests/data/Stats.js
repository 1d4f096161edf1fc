var Stats = function () { return { domElement: document.createElement('div'), update: function () { } }; };
