function initStats() { var stats = new Stats(); stats.domElement.style.left = ''; document.body.appendChild(stats.domElement); return stats; }
